/*
 * Manages one book commodity type: it links each queued model to a parent TeachMatlModel, keeps
 * its commidity_book row and removes its resources and bookmarks. Opening checks the application's
 * network state, shows a loading dialog on the calling thread, then queues VailUserInfo on the
 * thread pool. That worker calls NavtoPage, which marshals back to the dialog's thread to click
 * the module, and finally closes the dialog through Invoke. The _loading field is shared between
 * these steps, so it is set before the work item is queued. ImportFromPath follows the order
 * initialise, move packaged files or decrypt, AddDB, then ImportData.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Unity;
using DorlaTo.BookPack.Do;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.FileHelper;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.CommidityCrypt;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
namespace DorlaTo.ModelService.BaseAction
{
    /// <summary>
    /// 电子课本动作
    /// </summary>
    public class MbookAction : CommidityAction
    {
        #region member

        /// <summary>
        /// Log entries from this class go under the "MbookAction" logger name.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("MbookAction");
        /// <summary>
        /// OpenCommidity sets this field, and the worker thread uses it to marshal back. Because
        /// there is one field, a second open replaces the reference held from the first.
        /// </summary>
        private OpenBookDlg _loading = null;

        /// <summary>
        /// Imports InternetGetConnectedState from wininet.dll; IsConnectInternet passes 0 for both
        /// arguments.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);
        public override void DeleteFromQueue(BookModel model)
        {
            // The as cast yields null for a model of another subtype before removal from the
            // shared book list.
            var mbookModel = model as MultimediaBookModel;
            CommidityQueue.Instance.MbookModelList.Remove(mbookModel);
        }

        /// <summary>
        /// 从db移除
        /// </summary>
        public override void DeleteFromDB(BookModel model)
        {
            // Deletion order is the base record, the commidity_book row if one is found, the
            // resource files, then the bookmarks for the same commodity id.
            base.DeleteFromDB(model);
            var item = FindCommidityEx(model.commidity.id) as commidity_book;
            if (item != null)
                CommidityBookDao.DeleteCommidityBook(item);
            //删除资源
            new ResourceAction().CleanResource(model.commidity.id);
            //删除笔记
            new BookmarkAction().CleanBookmark(model.commidity.id);
        }

        public override void DeleteReleativeCommidity(BookModel model)
        {
            // Forwards to DeleteReleativeMemory, which has an empty body in this class.
            DeleteReleativeMemory(model);
        }

        /// <summary>
        /// 删除绑定商品
        /// </summary>
        /// <param name="model"></param>
        public override void DeleteReleativeMemory(BookModel model)
        {

        }
        /// <summary>
        /// 判断是否联网
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectInternet()
        {
            int Description = 0;
            // Description is passed by value, so only the boolean result comes back.
            return InternetGetConnectedState(Description, 0);
        }
        /// <summary>
        /// 同步检查url是否可连接
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>

        Ping ping = new Ping();    //初始化对象
        /// <summary>
        /// check stores each reply in this instance field before testing its status.
        /// </summary>
        PingReply res;             //初始化返回信息
        /// <summary>
        /// Sends one synchronous ICMP echo to url and returns true only for IPStatus.Success. Any
        /// other status, or an exception such as an unresolvable host, gives false.
        /// </summary>
        public bool check(string url)
        {
            try
            {
                res = ping.Send(url);
                //返回的消息说明network
                if (res.Status ==  IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 下载完毕直接打开该商品
        /// </summary>
        /// <param name="model"></param>
        public override void OpenCommidity(BookModel model)
        {
            try
            {
                string url = "www.baidu.com";
                //判断本机时候联网
                bool ISconn = IsConnectInternet();
                //判断网络状态
                if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.connected)
                {
                    // Only NetworkContext.CurrentNetworkState decides whether opening proceeds.
                    // Anything other than connected shows this failure message and opens nothing.
                    using (MessageBoxDlg btmCodigModalWind = new MessageBoxDlg())
                    {
                        btmCodigModalWind.InitialData("打开失败!,请检查网络", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Downfail);
                        btmCodigModalWind.ShowDialog();
                    }
                }
                else
                {

                    // The dialog is shown modelessly on the calling thread before the work item is
                    // queued, because VailUserInfo and NavtoPage use it to marshal back to that
                    // thread.
                    _loading = new OpenBookDlg("正在加载");
                    _loading.StartPosition = FormStartPosition.CenterScreen;
                    _loading.Show();
                    ThreadPool.QueueUserWorkItem(VailUserInfo);

                }

            }
            catch (Exception e)
            {
                // Exceptions raised while creating the dialog or queueing the work are logged and
                // shown with the same message as the offline case.
                _logger.Error(e);
                using (MessageBoxDlg btmCodigModalWind = new MessageBoxDlg())
                {
                    btmCodigModalWind.InitialData("打开失败!,请检查网络", "", MessageBoxButtons.OK, MessageBoxDlgIcon.Downfail);
                    btmCodigModalWind.ShowDialog();
                }
            }

        }
        /// <summary>
        /// 校验认证信息
        /// </summary>
        private void VailUserInfo(object obj)
        {
            // Runs on a thread-pool thread. Any exception from navigation or from Invoke is caught
            // and ignored, so it does not escape onto the pool thread.
            try
            {

                //跳转到资源打开
                NavtoPage();

                // Close is marshalled to the dialog's thread only after NavtoPage returns, so the
                // dialog stays up during the module switch.
                _loading.Invoke(new MethodInvoker(() =>
                {
                    if (_loading != null)
                    {
                        _loading.Close();
                    }

                }));

            }
            catch (Exception)
            {

            }
        }

        private delegate void NavtoPageDelegate();

        private void NavtoPage()
        {
            // When _loading.GetValidlHandle() is true and the caller is off the dialog's thread,
            // NavtoPage re-invokes itself synchronously on that thread. The nested call sees
            // InvokeRequired false and performs the click there.
            if (_loading.GetValidlHandle() && _loading.InvokeRequired)
            {
                NavtoPageDelegate method = new NavtoPageDelegate(NavtoPage);
                _loading.Invoke(method);
            }
            else
            {
                //导航到资源中心
                string moduleId = "moduleMbPack";
                IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                // Unlike the resource action, the click key is the bare module id with no
                // commodity name appended.
                mainViewService.PerformClick(moduleId);
            }
        }

        public override void ImportData(BookModel model)
        {
            MultimediaBookModel itemModel = model as MultimediaBookModel;
            // The parent is looked up in the queue by relation_com_id and attached only when it is
            // a TeachMatlModel. If none is attached, SetCurrentCommidity builds one later when
            // Father is still null.
            BookModel book = CommidityQueue.Instance.FindCommityByid(model.commidity.relation_com_id);
            if (book != null && book is TeachMatlModel)
            {
                itemModel.Father = book as TeachMatlModel;
            }
            CommidityQueue.Instance.MbookModelList.Add(itemModel);
        }

        public override bool ShouldShow()
        {
            // Reporting true marks this commodity type as one to display.
            return true;
        }

        /// <param name="id">绑定商品的ID</param>
        /// <returns></returns>
        public override object FindCommidityEx(string id)
        {
            commidity_book model;
            // The DAO's boolean result is ignored; the method returns whatever it writes to the
            // out parameter.
            CommidityBookDao.TryGetCommidityBook(r => r.id == id, out model);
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
            // The base record is written first. The book row is then deleted and re-added so an
            // existing id is replaced, not duplicated.
            base.AddDB(model);
            var book = model as MultimediaBookModel;
            //添加更新到DB
            var cb = CommidityBookDao;
            // CommidityBookDao builds a new DAO on each access, so reading it once into cb makes
            // the delete and the add use the same instance.
            cb.DeleteCommidityBook(book.commidity_book);
            cb.AddCommidityBook(book.commidity_book);
        }

        /// <summary>
        /// 修改DB状态
        /// </summary>
        public override void UpdateDB(BookModel model)
        {
            // Updates the base record and then the book row in place.
            base.UpdateDB(model);
            var book = model as MultimediaBookModel;
            //添加更新到DB
            CommidityBookDao.UpdateCommidityBook(book.commidity_book);
        }

        /// <summary>
        /// 当点击书时候，所有相关赋值
        /// </summary>
        public override void SetCurrentCommidity(CurrentCommidity currentCommidity, BookModel model)
        {
            var multiModel = model as MultimediaBookModel;
            currentCommidity.MultimediaBookModel = multiModel;
            // When import did not attach a parent, a TeachMatlModel is built from the commodity
            // and extension record found by relation_com_id. It is cached on Father so later
            // selections reuse it.
            if (multiModel.Father == null)
            {
                var getFatherCom = CommidityCrud.Instance.FindCommidity(multiModel.commidity.relation_com_id);
                var getFatherComEx = CommidityCrud.Instance.FindCommidityEx(getFatherCom);
                multiModel.Father = new TeachMatlModel();
                multiModel.Father.commidity = getFatherCom;
                multiModel.Father.commidity_book = getFatherComEx;
            }
            currentCommidity.TeachMatlModel = multiModel.Father;
            // Clearing this slot keeps a value from a previous selection from remaining alongside
            // this book.
            currentCommidity.TeachAssModel = null;
        }

        #region 7.1.0

        public override BookModel CreateInstance(string com_name)
        {
            // Creating a blank instance of this type is not supported, and any call throws.
            throw new NotImplementedException();
        }

        public override void ImportFromPath(PubRVariant rVariant)
        {
            //初始化资源对象
            GetSvrCommidity(rVariant.BookModel);
            //检查解压后的文件格式
            if (rVariant.BookModel.commidity.content_type == 1120)
            {
                // Only content type 1120 takes the move path. Thumbs, cover.png and
                // database\chapter.xml go into the resource directory, with chapter.xml placed at
                // its root.
                string dir = rVariant.BookModel.GetResurceCommidityIDDir();
                //thumbs
                string[] dirs = new string[] { "thumbs" };
                foreach (string item in dirs)
                {
                    string temp_packing_thumbs = rVariant.TempUserPackingDir + @"\" + item;
                    if (Directory.Exists(temp_packing_thumbs))
                    {
                        FileHelper.MovePath_copy_delete(temp_packing_thumbs, dir + @"\" + item);
                    }
                }
                //图片目录,cover.png
                string temp_packing_png = System.IO.Path.Combine(rVariant.TempUserPackingDir, "cover.png");
                FileHelper.MoveFile(temp_packing_png, dir + @"\cover.png");

                string temp_packing_chapterxml = System.IO.Path.Combine(rVariant.TempUserPackingDir, @"database\chapter.xml");
                FileHelper.MoveFile(temp_packing_chapterxml, dir + @"\chapter.xml");
            }
            else
            {

                CommidityDecrypt decrypt = new CommidityDecrypt();
                // Every other content type is decrypted with the same call and flag that
                // ExcresourceAction's import uses.
                decrypt.DecryptExcresourceEntity(rVariant.BookModel, true);
            }
            //添加
            AddDB(rVariant.BookModel);
            //立即下载服务队列
            ImportData(rVariant.BookModel);
        }

        /// <summary>
        /// 读取依赖的资源包和封面资源
        /// </summary>
        /// <param name="rVariant"></param>
        void ReadRes(PubRVariant rVariant)
        {
            ResourceAction resourceAction = new ResourceAction();
            // Imports the resource pack files found in the temp packing directory for this model
            // through ResourceAction.
            var resList = resourceAction.ImportResourcePackFile(rVariant.BookModel, rVariant.TempUserPackingDir);

        }
        #endregion

        #endregion

        #region 私有函数

        private ICommidityBookDao CommidityBookDao
        {
            // Each access asks the facade's data layer for a fresh DAO instead of caching one.
            get { return MyApp.Facade.DaoLayer().CreateCommidityBookDao(); }
        }

        #endregion
    }
}
