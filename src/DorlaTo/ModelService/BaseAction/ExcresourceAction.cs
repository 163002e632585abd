/*
 * Manages one resource commodity type through its whole lifecycle: creating its model, keeping its
 * extension row in the local SQLite store, queueing it, and opening it for the user.
 * ImportFromPath runs the import in order. It initialises the commodity, then either moves
 * packaged thumbnails, cover and chapter.xml into the resource directory or decrypts the entity.
 * It then writes the database rows with AddDB and adds the model to the shared in-memory queue
 * with ImportData. Opening has three outcomes. A chapter.xml beside the current chapter selects
 * the catalog view. Otherwise the decrypted file's extension chooses the built-in audio player,
 * the video player or the system's default program.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.ResAction;
using System.IO;
using DorlaTo.BookPack.Do;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.DataAccess;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.CommidityCrypt;
using System.Collections.Concurrent;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using  DorlaTo.Common;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using DorlaTo.Common.Catelog;
using DorlaTo.Platform.ICore;
using Unity;

namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// Each override casts its BookModel argument with as to ExcResourceModel, so a model of
    /// another subtype arrives as null in those methods.
    /// </summary>
    public class ExcresourceAction : CommidityAction
    {
        /// <summary>
        /// 学习中心中允许读取的音频格式
        /// </summary>
        static string[] SheShouOpensAudio = new string[] { ".mp3", ".wma", ".wav", ".m4a", ".voc", "flac" };
        /// <summary>
        /// 学习中心中允许读取的视频格式
        /// </summary>
        static string[] SheShouOpensVideo = new string[] { ".avi", ".mkv", ".wmv", ".mp4", ".f4v", ".mpg", ".mpeg", ".asf", ".webm", ".mov", ".flv", ".rm", ".rmvb" };
        /// <summary>
        /// The only use is logging catalog load or navigation failures in OpenCommidity.
        /// </summary>
        ILog _logger = LogManager.GetLogger("moduleHomework");



        #region override


         /// <summary>
        /// 从下载队列移除
        /// </summary>
        /// <param name="model"></param>
        public override void DeleteFromQueue(BookModel model)
        {
            // Removes from the shared queue list that ImportData adds to.
            CommidityQueue.Instance.ExcResourceModelList.Remove(model as ExcResourceModel);
        }

        /// <summary>
        /// 从db移除
        /// </summary>
        public override void DeleteFromDB(BookModel model)
        {
            // Deletion runs in this order: the base record first, then the extension row when one
            // exists, then the resource files stored under the same commodity id.
            base.DeleteFromDB(model);

            var item = FindCommidityEx(model.commidity.id) as commidity_res_treasure;
            // The null check covers both a missing row and a result of another type, since the as
            // cast yields null in either case.
            if (item != null)
                DaoFactory.CreateExcResourceDao(RepositoryType.SQLLite).DeleteExcResource(item);

            //删除资源
            new ResourceAction().CleanResource(model.commidity.id);
        }
        
        public override void ImportData(BookModel model)
        {
            ExcResourceModel itemModel = model as ExcResourceModel;
            // ImportFromPath calls this last, after AddDB has stored the rows, to make the model
            // visible in the shared queue.
            CommidityQueue.Instance.ExcResourceModelList.Add(itemModel);
        }

        public override void DeleteReleativeCommidity(BookModel model)
        {
        }

        /// <summary>
        /// 删除绑定商品
        /// </summary>
        /// <param name="model"></param>
        public override void DeleteReleativeMemory(BookModel model)
        {

        }

        public override bool ShouldShow()
        {
            // Reporting false marks this commodity type as one that callers consulting ShouldShow
            // should not display.
            return false;
        }

        /// <summary>
        /// 下载完毕直接打开该商品
        /// </summary>
        /// <param name="model"></param>
        public override void OpenCommidity(BookModel model)
        {
            // The cast and the path split run before the try. A null model or a UserCurrentChapter
            // without a backslash throws here, because LastIndexOf returns -1 and Substring(0, -1)
            // is out of range. For example, C:\res\42\ch1.htm gives C:\res\42\chapter.xml.
            ExcResourceModel itemModel = model as ExcResourceModel;

            //检查章节库文件是否存在，传统互动课件打开方式，随身课堂打开方式保持不变
            string gotoCatelogFilePath = itemModel.UserCurrentChapter.Substring(0, itemModel.UserCurrentChapter.LastIndexOf("\\")) + "\\chapter.xml";
                // A chapter.xml next to the current chapter selects the catalog view. Without it,
                // the entity is decrypted and opened as a media or other file.
                if (File.Exists(gotoCatelogFilePath))
                {
                    try
                    {
                        // The catalog is loaded before navigating so that the module clicked next
                        // has it. Any exception from the load or the click is logged and shown as
                        // a modal message instead of propagating.
                        CatelogHelper.GetInstance().LoadBookCatelogEx(gotoCatelogFilePath);

                        //导航到目录
                        string moduleId = "moduleWeiKeTang";
                        IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                        // The click key joins the module id and the commodity name with an
                        // ampersand, e.g. "moduleWeiKeTang&Unit 1".
                        mainViewService.PerformClick(moduleId + "&" + model.commidity.com_name);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                        using (MessageBoxDlg btmCodigModalWind = new MessageBoxDlg())
                        {
                            btmCodigModalWind.InitialData("数据格式不正确!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.None);
                            btmCodigModalWind.ShowDialog();
                        }
                    }
                }
                else
                {
                    //获取文件信息
                    CommidityDecrypt decrypt = new CommidityDecrypt();
                    // Decryption returns the path of the file to open, and only its extension
                    // decides how it is opened.
                    string path = decrypt.DecryptExcresourceEntity(model);

                    // Extension includes the leading dot and is lowercased before matching, so
                    // "Lesson.MP4" matches ".mp4" in the video list.
                    FileInfo info = new FileInfo(path);
                    //是否是音频
                    if (SheShouOpensAudio.Contains(info.Extension.ToLower()))
                    {
                        FrmVlcAudioPlayer btmCodigModalWind = new FrmVlcAudioPlayer();
                        btmCodigModalWind.InitialData(path);
                        btmCodigModalWind.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the user closes the player.
                        btmCodigModalWind.ShowDialog();
                    }
                    else if (SheShouOpensVideo.Contains(info.Extension.ToLower()))
                    {
                        FrmVlcVideoPlayer btmCodigModalWind = new FrmVlcVideoPlayer();
                        btmCodigModalWind.InitialData(path);
                        btmCodigModalWind.StartPosition = FormStartPosition.CenterParent;
                        btmCodigModalWind.ShowDialog();
                    }
                    //其他情况则调用系统打开
                    else
                    {
                        // Any other extension is passed to Process.Start, which opens the file
                        // with the program associated with its type.
                        Process.Start(path);

                    }
                }
          
            
        }

        /// <param name="id">绑定商品的ID</param>
        /// <returns></returns>
        public override object FindCommidityEx(string id)
        {
            commidity_res_treasure model;
            // The DAO's boolean result is ignored. The method returns whatever the DAO writes to
            // the out parameter, and DeleteFromDB tests that value for null.
            DaoFactory.CreateExcResourceDao(RepositoryType.SQLLite).TryGetExcResource(r => r.id == id, out model);
            return model;
        }


        public override bool CanOpenCommity(BookModel model)
        {
            // Opening is refused while the model is being re-downloaded.
            return !model.ReDownLoading;
        }

        /// <summary>
        /// 添加Com记录
        /// </summary>
        public override void AddDB(BookModel model)
        {
            // The base record is written first. The extension row is then deleted and re-added, so
            // importing an id that already exists replaces its row instead of adding a second one.
            base.AddDB(model);
            var book = model as ExcResourceModel;
            //添加更新到DB
            var iExcResourceDao = DaoFactory.CreateExcResourceDao(RepositoryType.SQLLite);
            iExcResourceDao.DeleteExcResource(book.commidity_res_treasure);
            iExcResourceDao.AddExcResourceBook(book.commidity_res_treasure);
        }


        /// <summary>
        /// 修改DB状态
        /// </summary>
        public override void UpdateDB(BookModel model)
        {
            // Updates the base record and then the extension row in place.
            base.UpdateDB(model);
            var book = model as ExcResourceModel;
            //添加更新到DB
            DaoFactory.CreateExcResourceDao(RepositoryType.SQLLite).UpdateExcResource(book.commidity_res_treasure);
        }

        /// <summary>
        /// 当点击书时候，所有相关赋值
        /// </summary>
        public override void SetCurrentCommidity(CurrentCommidity com, BookModel model)
        {
            var multiModel = model as ExcResourceModel;
            // Only the ExcResourceModel slot of the current selection is set here; the other slots
            // keep whatever values they held before.
            com.ExcResourceModel = multiModel;
        }

        public override BookModel CreateInstance(string com_name)
        {
            var model = new ExcResourceModel();
            model.commidity_res_treasure = new commidity_res_treasure();
            model.commidity = base.CreateCommidity(com_name, model);
            model.commidity_res_treasure.id = model.commidity.id;
            // The extension record takes the commodity's id and platform id, so both rows share
            // one key; the commodity then starts with shelf status 0x100.
            model.commidity_res_treasure.platform_id= model.commidity.platform_id;
            //初始状态
            model.commidity.SetDataSave2ShelfStatus(0x100);

            return model;
        }

        public override void ExportData(BookModel model, string fileName, object readProgress)
        {
            // Export is not supported for this type, and any call throws.
            throw new NotImplementedException("没有实现该方法！");
        }

        #endregion

        #region member

        public override void ImportFromPath(PubRVariant rVariant)
        {
            //初始化资源对象
            GetSvrCommidity(rVariant.BookModel);
            //检查解压后的文件格式
            if (rVariant.BookModel.commidity.content_type == 805 ||
                rVariant.BookModel.commidity.content_type == 806 ||
                rVariant.BookModel.commidity.content_type == 198)
            {
                // Content types 805, 806 and 198 take the move path. Thumbs, cover.png and
                // database\chapter.xml go from the temp packing dir into the commodity's resource
                // directory.
                string dir = rVariant.BookModel.GetResurceCommidityIDDir();
                //thumbs
                string[] dirs = new string[] { "thumbs" };
                foreach (string item in dirs)
                {
                    string temp_packing_thumbs = rVariant.TempUserPackingDir + @"\" + item;
                    // The thumbs folder is moved only when the package contains it.
                    if (Directory.Exists(temp_packing_thumbs))
                    {
                        FileHelper.MovePath_copy_delete(temp_packing_thumbs, dir + @"\" + item);
                    }
                }
                //图片目录,cover.png
                string temp_packing_png = System.IO.Path.Combine(rVariant.TempUserPackingDir, "cover.png");
                FileHelper.MoveFile(temp_packing_png, dir + @"\cover.png");

                string temp_packing_chapterxml = System.IO.Path.Combine(rVariant.TempUserPackingDir, @"database\chapter.xml");
                // chapter.xml moves from the package's database subfolder to the root of the
                // resource directory.
                FileHelper.MoveFile(temp_packing_chapterxml, dir + @"\chapter.xml");
            }
            else
            {
                CommidityDecrypt decrypt = new CommidityDecrypt();
                // Every other content type is decrypted instead; this path passes true as the
                // second argument, while OpenCommidity calls the one-argument form.
                decrypt.DecryptExcresourceEntity(rVariant.BookModel, true);
            }
            //添加
            AddDB(rVariant.BookModel);
            //立即下载服务队列
            ImportData(rVariant.BookModel);
        }
        #endregion
    }
}
