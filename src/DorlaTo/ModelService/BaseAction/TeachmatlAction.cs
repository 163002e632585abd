/*
 * Manages textbook commodities, which are stored as two database rows (commidity and
 * commidity_book) that share one id. A textbook can get a derived multimedia book, and for lesson
 * preparation it can get per-chapter textbook copies holding only that chapter's pages.
 * Preparation goes find-or-create chapter copy, then clone its records under a new id with
 * CreatMultimediaBookCore, then write a one-node chapter file. Import decrypts pages, saves both
 * rows, and puts the textbook into the queue without duplicates, linking it to any multimedia book
 * it already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DorlaTo.ModelService.CommidityCrypt;
using System.Xml.Linq;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.Common.Catelog;
using DorlaTo.ModelService.Service;
using DorlaTo.ICore.Dao;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using log4net;

namespace DorlaTo.ModelService.BaseAction
{
    public class TeachmatlAction : CommidityAction
    {
        private static ILog _logger = LogManager.GetLogger("TeachmatlAction");
        private ICommidityBookDao CommidityBookDao
        {
            // A new DAO is requested from the platform facade on every access instead of being
            // cached.
            get { return MyApp.Facade.DaoLayer().CreateCommidityBookDao(); }
        }

        public override void DeleteFromQueue(BookModel model)
        {
            TeachMatlModel tModel = model as TeachMatlModel;
            CommidityQueue.Instance.TeachMatlModelList.Remove(tModel);
        }
        public override void DeleteFromDB(BookModel model)
        {
            base.DeleteFromDB(model);
            // The book row uses the same id as the commodity row, so it is looked up by that id
            // after the base deletion.
            var book_model = FindCommidityEx(model.commidity.id) as DorlaTo.Model.Database.commidity_book;
            if (book_model != null)
            {
                CommidityBookDao.DeleteCommidityBook(book_model);
            }
        }
        public override void DeleteReleativeCommidity(BookModel model)
        {
            TeachMatlModel tModel = model as TeachMatlModel;
            MbookAction action = new MbookAction();
            // The multimedia book is not always in memory, so the queue is asked to build it
            // before deciding whether anything needs deleting.
            if (tModel.currentMultimediaBookModel == null)
            {
                CommidityQueue.Instance.BuildMultimediaBookModelList(tModel);
            }
            if (tModel.currentMultimediaBookModel != null)
            {
                 action.DeleteAll(tModel.currentMultimediaBookModel);
            }
        }

        public override void DeleteReleativeMemory(BookModel model)
        {
        }

        public override void ImportData(BookModel model)
        {
            TeachMatlModel tmodel = model as TeachMatlModel;


            //保证ｌｉｓｔ里没有饿重复小教材
            var items = CommidityQueue.Instance.TeachMatlModelList.Where(item => item.commidity.id == tmodel.commidity.id).ToList();
            foreach (var item in items)
            {
                CommidityQueue.Instance.TeachMatlModelList.Remove(item);
            }
            CommidityQueue.Instance.TeachMatlModelList.Add(tmodel);

            CommidityQueue.Instance.BuildMultimediaBookModelList(tmodel);
            // An existing multimedia book is linked only when the textbook has no relation yet,
            // and the link is persisted right away.
            if (tmodel.currentMultimediaBookModel != null && String.IsNullOrEmpty(model.commidity.relation_com_id))
            {
                model.commidity.relation_com_id = tmodel.currentMultimediaBookModel.commidity.id;
                base.UpdateDB(model);
            }
        }

        public override BookModel CreateInstance(string com_name)
        {
            var model = new TeachMatlModel();
            model.commidity = base.CreateCommidity(com_name, model);
            // The book record shares the id and platform id of its commodity record, as FindCommidityEx expects.
            model.commidity_book = new DorlaTo.Model.Database.commidity_book { id = model.commidity.id, platform_id = model.commidity.platform_id };
            return model;
        }

        public override bool ShouldShow()
        {
            return true;
        }
        /// <summary>
        /// Returns the book row whose id matches the commodity id, as produced by the DAO's TryGet;
        /// DeleteFromDB checks it for null.
        /// </summary>
        public override object FindCommidityEx(string id)
        {
            DorlaTo.Model.Database.commidity_book commidity_book;
            CommidityBookDao.TryGetCommidityBook(r => r.id == id, out commidity_book);
            return commidity_book;
        }
        public override bool CanOpenCommity(BookModel model)
        {
            var tModel = model as TeachMatlModel;
            // A textbook that is being downloaded again cannot be opened.
            return !tModel.ReDownLoading;
        }
        public override void AddDB(BookModel model)
        {
            base.AddDB(model);
            var tmodel = model as TeachMatlModel;
            var Dao = CommidityBookDao;
            // The book row is deleted before it is added, so AddDB also serves for a textbook
            // whose row already exists.
            Dao.DeleteCommidityBook(tmodel.commidity_book);
            Dao.AddCommidityBook(tmodel.commidity_book);
        }
        public override void UpdateDB(BookModel model)
        {
            base.UpdateDB(model);
            var tmodel = model as TeachMatlModel;
            CommidityBookDao.UpdateCommidityBook(tmodel.commidity_book);
        }
        public override void SetRelationShip(BookModel model)
        {
            TeachMatlModel tmodel = model as TeachMatlModel;
            // Creates a multimedia book only if none is in memory and the queue cannot find one.
            // The new book is saved through the action for its own type, and this textbook is
            // updated to point at it.
            if (tmodel.currentMultimediaBookModel == null)
            {
                CommidityQueue.Instance.BuildMultimediaBookModelList(tmodel);
                if (tmodel.currentMultimediaBookModel == null)
                {
                    MultimediaBookModel mbookModel = null;
                    mbookModel = CreatMultimediaBook(model);
                    CommidityAction action = ActionFactory.CreateCommidityAction(mbookModel.commidity.com_type);
                    action.AddDB(mbookModel);
                    tmodel.commidity.relation_com_id = mbookModel.commidity.id;
                    UpdateDB(tmodel);
                }
            }
        }
        public override MultimediaBookModel CreatMultimediaBook(BookModel model)
        {
            TeachMatlModel mbookold = model as TeachMatlModel;
            DorlaTo.Model.Database.commidity mbook;
            DorlaTo.Model.Database.commidity_book mbookEx;
            CreatMultimediaBookCore(mbookold, out  mbook, out  mbookEx);
            //开始创建电子课本池
            MultimediaBookModel mbookModel = new MultimediaBookModel() { commidity = mbook, commidity_book = mbookEx, Father = mbookold };
            // The cover file is copied so the multimedia book has its own cover under its own file
            // name.
            FileHelper.CopyFile(mbookold.ConverFullFileName, mbookModel.ConverFullFileName);


            // Caching the new book on the textbook lets later SetRelationShip and
            // DeleteReleativeCommidity calls find it without querying the queue.
            mbookold.currentMultimediaBookModel = mbookModel;
            return mbookModel;
        }
        TeachMatlPreparationModel CreatorFindTeachMatlModel(BookModel model, Charpter _Chapter)
        {
            var curretnTeachMatl = FindTeachMatlModel(model, _Chapter);
            if (curretnTeachMatl == null)
            {
                curretnTeachMatl = CreatTeachMatlModel(model, _Chapter);
            }
            return curretnTeachMatl;
        }
        TeachMatlPreparationModel FindTeachMatlModel(BookModel model, Charpter _Chapter)
        {
            // The chapter copy's id is derived from the user platform id and the chapter pid, so
            // preparing the same chapter again finds the existing copy instead of creating
            // another.
            var chapterModelid = DorlaTo.Model.Database.commidity.MakeId(model.commidity.user_platform_id, _Chapter.pid);
            return CommidityQueue.Instance.FindTeachMatlPreparationModelByidFromDB(chapterModelid);
        }
        /// <summary>
        /// Builds a textbook copy holding only one chapter's pages. It clones the source, gives it
        /// the chapter-derived id and the preparation-textbook type, and copies pages
        /// startIndex..endIndex, both normal and temp copies, renumbered from p2. Example:
        /// startIndex 10 and endIndex 14 copy p10..p14 to p2..p6, so pagecount becomes 14-10+3 = 7,
        /// counting two leading pages, and the default page is 2.
        /// </summary>
        TeachMatlPreparationModel CreatTeachMatlModel(BookModel model, Charpter _Chapter)
        {

            TeachMatlPreparationModel tmpm = null;

            TeachMatlModel mbookModeOld = model as TeachMatlModel;

            //直接用序列化再反序列化，会存在字段丢失情况。故采用ｃｌｏｎｅ
            var curretnTeachMatl = mbookModeOld.Clone() as TeachMatlModel;
            //注意一定要保持原子性,复制了小教材
            curretnTeachMatl.commidity.platform_id = _Chapter.pid;
            curretnTeachMatl.commidity.id = curretnTeachMatl.commidity_book.id = DorlaTo.Model.Database.commidity.MakeId(curretnTeachMatl.commidity.user_platform_id, _Chapter.pid);
            // The copy must not inherit the source textbook's multimedia book link.
            curretnTeachMatl.commidity.relation_com_id = "";
            curretnTeachMatl.commidity.com_type = (long)ECOMITYTYPE.PREPARATION_TEXTBOOK;//区分普通教材还是备课教材


            curretnTeachMatl.commidity_book.pagecount = _Chapter.endIndex - _Chapter.startIndex + 3;
            curretnTeachMatl.commidity_book.def_page_index = 2;


            TeachMatlPreparationModel tmp = new TeachMatlPreparationModel()
            {
                commidity = curretnTeachMatl.commidity,
                commidity_book = curretnTeachMatl.commidity_book,
            };
            tmpm = tmp;



            string srtBookPageDirPath = mbookModeOld.GetBookPageDir();
            string srtBookThumbsPath = mbookModeOld.ThumbsDir;
            string desBookPageDirPath = tmpm.GetBookPageDir();
            string desBookThumbsPath = tmpm.ThumbsDir;
            

            //开始复制选中的页码
            string srtFileName, destFileName;


            DirectoryService dirService = new DirectoryService();
            string srtBookPageDirPathTemp = dirService.GetCommidityPageTempPath(mbookModeOld);
            string desBookPageDirPathTemp = dirService.GetCommidityPageTempPath(curretnTeachMatl);

            int desIndex = 2;
            for (int i = _Chapter.startIndex; i <= _Chapter.endIndex; i++)
            {
                srtFileName = Path.Combine(srtBookPageDirPath, "p" + i.ToString() + ".swf");
                destFileName = Path.Combine(desBookPageDirPath, "p" + desIndex.ToString() + ".swf");
                FileHelper.CopyFile(srtFileName, destFileName);

                srtFileName = Path.Combine(srtBookPageDirPathTemp, "p" + i.ToString() + ".swf");
                destFileName = Path.Combine(desBookPageDirPathTemp, "p" + desIndex.ToString() + ".swf");
                FileHelper.CopyFile(srtFileName, destFileName);

                desIndex++;
            }
            // The copy is saved through this class's AddDB, so both its rows are written.
            this.AddDB(tmpm);
            return tmpm;
        }

        /// <summary>
        /// Builds a chapter preparation in three steps. First it reuses or creates the chapter
        /// textbook copy. Then it clones that copy's records under a new id as a preparation
        /// multimedia book. Last it writes the one-node chapter XML that OpenCommidity reads back
        /// into CurrentChapter. If a queued preparation already has the chapter label as its name,
        /// the name gets a "yyyy-MM-dd HH.mm" timestamp appended.
        /// </summary>
        public override MultimediaBookPreparationModel CreatTeachMatlPreparationModel(BookModel model, Charpter _Chapter)
        {
            _logger.Debug("开始创建电子课本备课");

            var curretnTeachMatl = CreatorFindTeachMatlModel(model, _Chapter);
            _logger.Debug("开始创建多媒体课本备课");

            DorlaTo.Model.Database.commidity mbook;
            DorlaTo.Model.Database.commidity_book mbookEx;
            CreatMultimediaBookCore(curretnTeachMatl, out  mbook, out  mbookEx);


            var items = CommidityQueue.Instance.TachMatlPreparationModelist.Where(item => item.commidity.com_name == _Chapter.label);
            if (items.Count() > 0)
                mbook.com_name = _Chapter.label + DateTime.Now.ToString("yyyy-MM-dd HH.mm");
            else
                mbook.com_name = _Chapter.label;
            // Overrides the MULTIMEDIA type set by CreatMultimediaBookCore, so this book is stored
            // as a preparation.
            mbook.com_type = (long)ECOMITYTYPE.PREPARATION_MULTIMEDIA;
            MultimediaBookPreparationModel mpm = new MultimediaBookPreparationModel()
            {
                commidity = mbook,
                commidity_book = mbookEx,
                Father = curretnTeachMatl
            };

            _logger.Debug("开始创建多媒体课本备课章节");




            string resDirPath = mpm.GetUserResourceDir();
            // The resource directory is created before the chapter file is saved, since
            // UserCurrentChapter is expected to lie beneath it.
            FileHelper.CreateDirectoy(resDirPath);

            // The chapter pid is written both as "name" and as "pid", along with the chapter's
            // page range and position in the catalog.
            XElement xRoot = new XElement("xml",
                                new XElement("node",
                                           new XAttribute("label", _Chapter.label),
                                           new XAttribute("name", _Chapter.pid),
                                           new XAttribute("level", _Chapter.level),
                                           new XAttribute("pageNumber", _Chapter.pageNumber),
                                           new XAttribute("startIndex", _Chapter.startIndex),
                                           new XAttribute("endIndex", _Chapter.endIndex),
                                           new XAttribute("pid", _Chapter.pid),
                                           new XAttribute("ordernum", _Chapter.ordernum),
                                           new XAttribute("parentid", _Chapter.parentid)));
            xRoot.Save(mpm.UserCurrentChapter);


            _logger.Debug("完成创建多媒体课本备课章节");
            return mpm;

        }


        /// <summary>
        /// Clones both rows of the source textbook and gives the clones one new id, built from a
        /// fresh platform key and the user platform id. The clone points back to the source through
        /// relation_com_id and is typed as a multimedia book. Its in and modified times use the
        /// sortable "s" format, and importer and modifier are set to the current user's account.
        /// Callers may change com_type and com_name afterwards.
        /// </summary>
        public void CreatMultimediaBookCore(TeachMatlModel mbookold, out DorlaTo.Model.Database.commidity mbook, out DorlaTo.Model.Database.commidity_book mbookEx)
        {
            DorlaTo.Model.Database.commidity commidity = mbookold.commidity;
            DorlaTo.Model.Database.commidity_book commidity_book = mbookold.commidity_book;



            mbook = new DorlaTo.Model.Database.commidity() { };
            mbook.Copy(commidity);

            mbookEx = new DorlaTo.Model.Database.commidity_book() { };
            mbookEx.Copy(commidity_book);
            string platid;
            mbook.platform_id = platid = DorlaTo.Model.Database.commidity.GenerateEncKey();
            mbookEx.platform_id = platid;
            mbook.id = platid = DorlaTo.Model.Database.commidity.MakeId(mbook.user_platform_id, mbook.platform_id);
            mbookEx.id = platid;
            mbook.relation_com_id = commidity.id;
            mbook.com_type = (long)ECOMITYTYPE.MULTIMEDIA;
            mbook.shelf_type = 0;//现在是初级本的状态，使用SetDataSave2ShelfStatus;属性使用它
            mbook.SetDataSave2ShelfStatus((long)EShelfType.Public);
            mbook.com_type_name = SysDicHelper.GetMbookDicName();
            mbook.content_type_name = SysDicHelper.GetMbookDicName();


            mbook.book_in_time = DateTime.Now.ToString("s");
            mbook.modified_time = DateTime.Now.ToString("s");


            mbook.importer = GlobalVariant.Instance.User.account;
            mbook.modifier = GlobalVariant.Instance.User.account;

        }


        /// <summary>
        /// Builds a name by appending the word for "multimedia book" to the textbook's name.
        /// </summary>
        string GetNewName(TeachMatlModel mbookold)
        {
            string  com_name =
                mbookold.commidity.com_name + "多媒体书";
            return com_name;
        }

        public override void SetCurrentCommidity(CurrentCommidity currentCommidity, BookModel model)
        {
            var tModel = model as TeachMatlModel;
            // Textbook selection puts its cached multimedia book, which may be null, next to the
            // textbook and clears the teaching assistant model.
            currentCommidity.MultimediaBookModel = tModel.currentMultimediaBookModel;
            currentCommidity.TeachMatlModel = tModel;
            currentCommidity.TeachAssModel = null;
        }


        public override void ImportFromPath(BookPack.Do.PubRVariant rVariant)
        {
            GetSvrCommidity(rVariant.BookModel);

            DateTime time1 = DateTime.Now;
            CommidityDecrypt CommidityDecrypt = new CommidityDecrypt();
            // Page decryption uses the Ex variant when the program runs from a U-type disk and the
            // standard one otherwise; both run before the rows are saved and the textbook is
            // queued.
            if (GlobalVariant.Instance.DiskTypeInfo == EDiskType.U)
            {
                CommidityDecrypt.DecryptBookPagesEx(rVariant.BookModel, true, null, null);
            }
            else CommidityDecrypt.DecryptBookPages(rVariant.BookModel, true, null, null);
            DateTime time2 = DateTime.Now;
            AddDB(rVariant.BookModel);
            DateTime time3 = DateTime.Now;
            ImportData(rVariant.BookModel);

        }
    }
}
