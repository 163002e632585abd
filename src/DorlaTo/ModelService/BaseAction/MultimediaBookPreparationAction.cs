/*
 * Handles multimedia lesson-preparation books, which are built per chapter from a textbook and
 * then opened, exported, and imported from packages. Creation is handed to the action for the
 * textbook's type. The result is stamped with "chapterPid,textbookId" keywords, saved, and held as
 * the queue's unsaved courseware. Import runs in a fixed order: rewrite the keywords, save, unpack
 * resources, data.js and chapter.xml, then register in the queue. Opening and exporting load the
 * parent textbook from the database when it is not already in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Common.Catelog;
using System.Xml.Serialization;
using System.Xml.Linq;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.Common.Global;
using DorlaTo.Common.FileHelper;
using System.IO;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ICore.IBookPack;
using DorlaTo.ModelService.CommidityCrypt;
using DorlaTo.BookPack.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// 多媒体教案网络和本地两种操作都要考虑到
    /// </summary>
    public class MultimediaBookPreparationAction : MbookAction
    {
        //多媒体备课Model要求再制作时，内存中并不是所有信息都存在。
        public override void DeleteFromQueue(BookModel model)
        {
            MultimediaBookPreparationModel m = model as MultimediaBookPreparationModel;
            CommidityQueue.Instance.TachMatlPreparationModelist.Remove(m);
        }
        /// <summary>
        /// 加载备课课本页面
        /// </summary>
        /// <param name="_tiachMatl">相关课本对象</param>
        /// <param name="_Chapter">章</param>
        /// <returns></returns>
        public MultimediaBookPreparationModel CreatTeachMatlPreparationModel(TeachMatlModel _tiachMatl, Charpter _Chapter)
        {

            MultimediaBookPreparationModel mpm = null;

            // The textbook's own action (for a plain textbook, TeachmatlAction) builds the chapter
            // textbook copy and the preparation model with its single-node chapter file.
            var action = ActionFactory.CreateCommidityAction(_tiachMatl.commidity.com_type);
            mpm = action.CreatTeachMatlPreparationModel(_tiachMatl, _Chapter);
            mpm.CurrentChapter = _Chapter;

            // Stored as "chapter pid,textbook id"; ChangFromBookid parses this same
            // comma-separated form when a package is imported.
            mpm.commidity.keywords = _Chapter.pid +","+_tiachMatl.commidity.id;
            base.AddDB(mpm);

            CommidityQueue.Instance.NotSaveCourseware = mpm;

            return mpm;
        }

        bool CheckCreatTeachMatlPreparationModelParameters(TeachMatlModel _tiachMatl, Charpter _Chapter)
        {
            return true;
        }

        public override void CheckId(BookPack.Do.PubRVariant rVariant)
        {
            BookModel model = rVariant.BookModel;
            model.commidity.platform_id = DorlaTo.Model.Database.commidity.GenerateEncKey();
            model.commidity.id = DorlaTo.Model.Database.commidity.MakeId(model.commidity.user_platform_id, model.commidity.platform_id);

            // When a preparation with the same name already exists, the name becomes the first
            // catalog entry's label followed directly by the current date and time, with no
            // separator.
            var items = CommityService.Instance.TachMatlPreparationModelist.Where(item => item.commidity.com_name == model.commidity.com_name);
            if (items.Count() > 0)
            {
                string chapterFileName = Path.Combine(rVariant.TempUserPackingOpsDirs, "chapter.xml");
                List<Charpter> list = CatelogHelper.GetInstance().LoadBookCatelog(chapterFileName);
                // The package's chapter.xml is expected to hold at least one entry; indexing an
                // empty list throws.
                Charpter chapter = list[0];
                model.commidity.com_name = chapter.label + DateTime.Now.ToString("yyyy-MM-dd hh:mm");
            }
        }


        public override void SetCurrentCommidity(CurrentCommidity currentCommidity, BookModel model)
        {
            var mbook = GetModel(model);

            currentCommidity.MultimediaBookModel = mbook;
            currentCommidity.TeachMatlModel = mbook.Father;
            currentCommidity.TeachAssModel = null;
        }

        /// <summary>
        /// Lazily loads the parent textbook from the database by relation_com_id and caches it on
        /// the model, so SetCurrentCommidity and ExportData can rely on Father.
        /// </summary>
        private static MultimediaBookPreparationModel GetModel(DorlaTo.Model.CommidityModel.BookModel model)
        {
            var mbook = model as MultimediaBookPreparationModel;
            if (mbook.Father == null)
            {
                mbook.Father = CommidityQueue.Instance.FindTeachMatlPreparationModelByidFromDB(mbook.commidity.relation_com_id);
            }
            return mbook;
        }

        public override void OpenCommidity(BookModel model)
        {
            MultimediaBookPreparationModel m = model as MultimediaBookPreparationModel;
            // A model loaded without its chapter in memory rebuilds it from the user chapter file,
            // which holds one node when written by TeachmatlAction, so the first entry is taken.
            if (m.CurrentChapter == null)
            {
                List<Charpter> chapter = CatelogHelper.GetInstance().LoadBookCatelog(m.UserCurrentChapter);
                m.CurrentChapter = chapter[0];
            }
        }


        public override void ExportData(BookModel model, string fileName, object readProgress)
        {

            var book = GetModel(model);
            var srcBookModel = book.Father.GetCommidityDestFileName();
            FileInfo fi = new FileInfo(srcBookModel);
            // The parent textbook is packed under its own file name inside this preparation's
            // resource directory, so the second export below can include it.
            string srcFile = Path.Combine(book.GetResurceCommidityIDDir(), fi.Name);//编辑备课课本要修改的文件（编辑的是临时文件）
            if (File.Exists(srcFile))
            {
                // Any earlier copy is removed so the parent package is rebuilt from the current
                // textbook on each export.
                File.Delete(srcFile);
            }
            if (!File.Exists(srcFile))
            {
                IBookExport b = new ExportService();
                List<resource> resource = new List<resource>();
                // The parent is packed with an empty resource list; only the preparation itself
                // gets its database resources in the second export.
                bool result = b.Save(book.Father, resource, book.Father.ConverFullFileName, "", srcFile, readProgress);
            }

            // Collects every resource row tied to this preparation's commodity id for the outer
            // package written to fileName.
            var items = MyApp.Facade.DaoLayer().CreateResourceDao().GetResourcesByCriteria(item => item.commidity_id == model.commidity.id);
            var list = items.ToList();

            IBookExport export_c = new ExportService();
            var result_c = export_c.Save(model, list, model.ConverFullFileName, "", fileName, readProgress);

        }





        public override void ImportFromPath(BookPack.Do.PubRVariant rVariant)
        {
            // Keywords are rewritten before the model is saved, so the stored row carries the
            // current user's id.
            ChangFromBookid(rVariant);

            GetSvrCommidity(rVariant.BookModel);

            AddDB(rVariant.BookModel);

            ReadRes(rVariant);

            // data.js and chapter.xml are copied into this user's directories before ImportData
            // registers the model in the queue.
            Readdata(rVariant);
            Readchapter(rVariant);
            ImportData(rVariant.BookModel);
            // Looks up the textbook named in relation_com_id to see whether it already exists
            // locally.
            var BookModel = CommityService.Instance.FindCommityByid(rVariant.BookModel.commidity.relation_com_id);


            if (BookModel == null)
            {
                {//如果是在线课件上传，没有小教材的情况
                    string[] fileNames = Directory.GetFiles(rVariant.TempUserPackingOpsDirs, "*.epub");
                    string finename = null;

                    // Only the first .epub found is copied to the template directory and imported;
                    // the loop breaks after one file, and nothing happens if the package has none.
                    foreach (string item in fileNames)
                    {
                        FileInfo file = new FileInfo(item);
                        finename = Path.Combine(GlobalVariant.Instance.TemplateDir, file.Name);

                        FileHelper.CopyFile(item, finename);
                        CommityService.Instance.ImportFromFile(finename, null, null);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Replaces the first underscore-separated segment of the second keyword with the current
        /// user id and drops any items after the second. For example, "P1,U7_X_Y" with user id "U9"
        /// becomes "P1,U9_X_Y", and "P1,ABC" becomes "P1,U9_". Keywords with no comma are left as
        /// they are.
        /// </summary>
        private void ChangFromBookid(BookPack.Do.PubRVariant rVariant)
        {

            string lastKeywords = rVariant.BookModel.commidity.keywords;
            string tmpa = "";
            string tmpb = "";
            string tmp="";

            if (rVariant.BookModel.commidity != null && rVariant.BookModel.commidity.keywords != null)
            {
                string[] fromAndto = rVariant.BookModel.commidity.keywords.Split(',');
                if (fromAndto.Length > 1)
                {
                    tmpb = fromAndto[1];
                    string[] newKeywordsCharaterid = tmpb.Split('_');
                    for (int i = 1; i < newKeywordsCharaterid.Length; i++)
                    {
                        if (tmp == "")
                        {
                            tmp += newKeywordsCharaterid[i];
                        }
                        else
                        {
                            tmp = tmp + "_" + newKeywordsCharaterid[i];
                        }
                    }
                    tmp = string.Format("{0}_{1}", GlobalVariant.Instance.User.id, tmp);
                    rVariant.BookModel.commidity.keywords = string.Format("{0},{1}", fromAndto[0], tmp);
                }
            }


        }


        public override void ImportData(BookModel model)
        {
            var mbPModel = model as MultimediaBookPreparationModel;
            // Records the imported chapter as the user's last chapter before the model joins the
            // in-memory preparation list.
            GlobalVariant.Instance.UserConfig.LastCharpterId = mbPModel.Chapterid;
            CommidityQueue.Instance.TachMatlPreparationModelist.Add(mbPModel);
        }



        private void ReadRes(BookPack.Do.PubRVariant rVariant)
        {
            ResourceAction resAction = new ResourceAction();

            // Unpacks the resource pack found in the temporary packing directory and attaches it
            // to the imported model.
            IList<ResourceBase> resList = resAction.ImportResourcePackFile(rVariant.BookModel, rVariant.TempUserPackingDir);
        }

        private void Readchapter(BookPack.Do.PubRVariant rVariant)
        {
            var srcroot = Path.Combine(rVariant.TempUserPackingOpsDirs, "chapter.xml");
            FileHelper.CopyFile(srcroot, rVariant.BookModel.UserCurrentChapter);
        }

        private void Readdata(BookPack.Do.PubRVariant rVariant)
        {
            var srcroot = Path.Combine(rVariant.TempUserPackingOpsDirs, "data.js");
            var destfile = rVariant.BookModel.GetResurceCommidityIDDir();
            destfile = Path.Combine(destfile, "data.js");
            FileHelper.CopyFile(srcroot, destfile);
        }
    }
}
