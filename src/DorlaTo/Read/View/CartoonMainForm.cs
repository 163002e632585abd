/*
 * Hosts an embedded browser page that lists the cartoon exercises of the current chapter, and
 * carries out the JSON requests that page sends. A getData request fetches the chapter's list on a
 * thread-pool thread and stores it in _chapterInfoModel. When the fetch ends, one page of up to
 * eight entries is posted back to the page. The add, preview, content and edit requests get a
 * query string from the service into _query and open CartoonShowForm modally; add and edit then
 * fetch the list again and post page one. A download request compares four local version files
 * with the server's timestamps, fetches and unpacks each outdated zip, and passes the game's swf
 * path to FrmReadeView.AddCartoon. Each of the five actions other than getData reads
 * _chapterInfoModel, so getData must have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using WebRequest = System.Net.WebRequest;
using DorlaTo.Platform.Core.Browser;
using System.Text;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.UIModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorlaTo.ModelService.Service;
using Ionic.Zip;
using AxShockwaveFlashObjects;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Json;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// 动漫主页面
    /// 辅助功能——动漫集
    /// </summary>
    public class CartoonMainForm : DorlaTo.CustomControl.Controls.CommonBaseDlg.PopupWindowBase
    {
        /// <summary>
        /// 用于FrmReadView的View空间
        /// </summary>
        private FrmReadeView _frmReadeView = null;
        /// <summary>
        /// 当前Commidity
        /// </summary>
        private CurrentCommidity _currentCommidity = null;
        /// <summary>
        /// Charpter
        /// </summary>
        private Charpter _chapter = null;
        /// <summary>
        /// 页码
        /// </summary>
        private int _pageNum = 0;
        /// <summary>
        /// 通用浏览器对象
        /// </summary>
        protected IBrowser _browser = null;
        /// <summary>
        /// 名字
        /// </summary>
        private string _name = null;
        /// <summary>
        /// 参数
        /// </summary>
        private string _query = null;
        /// <summary>
        /// 中间动漫接口地址
        /// </summary>
        private string urlPath = ConfigAppSettingsHelper.GetInstance().GetStringValue("sxmoveUrl", "");
        /// <summary>
        /// 3.0之后，showerUid=serviceId（ucclass）=userId（动漫服务器）
        /// </summary>
        private string _uid = GlobalVariant.Instance.User.id;
        /// <summary>
        /// 默认一页显示八个动漫
        /// </summary>
        private int NUM = 8;
        /// <summary>
        /// ChapterInfoModel
        /// </summary>
        private ChapterInfoModel _chapterInfoModel = null;
        /// <summary>
        /// BookId
        /// </summary>
        private string _bookId = null;
        /// <summary>
        /// PId
        /// </summary>
        private string _pid = null;
        /// <summary>
        /// 操作动漫的类型
        /// 0:修改动漫 alter
        /// 1:下载动漫 download
        /// 2:在线预览动漫 preview
        /// 3:查看试题 content
        /// 4:动漫编辑 edit
        /// </summary>
        private Dictionary<int, string> _operateType = new Dictionary<int, string>()
        {
            {0,"alter"},
            {1,"download"},
            {2,"preview"},
            {3,"content"},
            {4,"edit"}
        };
        /// <summary>
        /// TimeStamp
        /// </summary>
        private string _timestamp = null;
        #region 设计器生成代码
        /// <summary>
        /// Holds the browser view. InitWeb docks the view to fill this panel, which sits 42 pixels
        /// below the form's top and measures 834x605.
        /// </summary>
        private System.Windows.Forms.Panel pnlCartoonList;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frmReadeView">FrmReadView</param>
        /// <param name="currentCommidity">CurrentCommidity</param>
        /// <param name="chapter">Charpter</param>
        /// <param name="pageNum">页码</param>
        public CartoonMainForm(FrmReadeView frmReadeView, CurrentCommidity currentCommidity, Charpter chapter, int pageNum)
        {
            // Only stores the caller's context and builds the designer layout. The browser is not
            // created until the Load event calls InitWeb, so _browser stays null until the form is
            // first shown.
            try
            {
                //赋值
                _frmReadeView = frmReadeView;
                _currentCommidity = currentCommidity;
                _chapter = chapter;
                // This starting page number is replaced on every incoming message by the page's
                // own pageindex.
                _pageNum = pageNum;

                //组件初始化
                InitializeComponent();

                this.StartPosition = FormStartPosition.CenterScreen;
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CartoonMainForm_Load(object sender, EventArgs e)
        {
            //浏览器加载
            InitWeb();
        }

        /// <summary>
        /// 初始化Web对象
        /// </summary>
        protected void InitWeb()
        {
            // Creates the browser through the application's factory and puts its view in
            // pnlCartoonList. It then loads CartoonPage.html from the program folder's
            // assets/cartoon directory, with _query as the text after the "?" symbol.
            try
            {
                //Init Web
                _browser = MyApp.BrowserManager.BrowserFactory.CreateBrowser(_name);
                // The handler is attached before Init and Navigate, so requests the page sends as
                // soon as it loads reach browser_MessageReceivedEvent.
                _browser.MessageReceivedEvent += browser_MessageReceivedEvent;
                _browser.View.BackColor = Color.White;
                _browser.View.AllowDrop = false;
                _browser.View.Dock = DockStyle.Fill;
                pnlCartoonList.Controls.Add(_browser.View);
                _browser.Init();
                BrowserUri uri = new BrowserUri()
                {
                    AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                    RelativePath = @"assets/cartoon/CartoonPage.html",
                    Symbol = "?",
                    Query = _query
                };
                _browser.Navigate(uri);
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 设置pageStruct
        /// </summary>
        /// <param name="index">index</param>
        /// <param name="list">cartoonModellist</param>
        /// <returns></returns>
        public CartoonSearchResult SetPageStruct(int index, List<CartoonModel> list)
        {
            // Builds the paging header the page expects: page number, page size NUM, total entry
            // count, page count, and the full list as the result array. Each caller then replaces
            // that array with just the entries of one page from GetCartoonsByPageId.
            try
            {
                //创建CartoonSearchResult
                CartoonSearchResult cartoonSearchResult = new CartoonSearchResult();

                //给cartoonSearchResult赋值
                cartoonSearchResult._APP_P_NO = index;
                cartoonSearchResult._APP_P_ROW_SIZE = NUM;

                // With a null list, only the page number and page size are assigned; the count and
                // result fields are left unset.
                if (list != null)
                {
                    cartoonSearchResult._APP_RESULT_COUNT = list.Count;
                    cartoonSearchResult._APP_RESULT_LIST = list.ToArray();
                    // The page count rounds up, so a partial last page still counts. For example,
                    // 17 entries with NUM 8 give 17/8 = 2.125, which rounds up to 3; 16 entries
                    // give exactly 2; an empty list gives 0.
                    int count = (int)Math.Ceiling((double)list.Count / NUM);
                    cartoonSearchResult._APP_P_COUNT = count;
                }

                return cartoonSearchResult;
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 浏览器消息请求事件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="messageBody"></param>
        public void browser_MessageReceivedEvent(object data, string messageBody)
        {
            // Each message from the page is a JSON object with action, contentid and pageindex
            // fields. The action picks one of six cases; any other action falls through to default
            // and gets no reply.
            try
            {
                //操作
                dynamic md = JsonConvert.DeserializeObject(messageBody);
                //请求动作
                string action = md.action;
                //动漫id
                string contentid = md.contentid;
                // Convert.ToInt32 turns a missing pageindex (null) into 0 and throws
                // FormatException on non-numeric text. The value goes into _pageNum, which
                // GetCartoonListCallback uses after the fetch finishes.
                string pageindex = md.pageindex;
                //页码
                _pageNum = Convert.ToInt32(pageindex);

                // Collects the reply fields bookname, chaptername, action and data that the add
                // and edit cases post back to the page.
                dynamic jsonMd = new DynamicJsonObject((IDictionary<string, object>)null);
                List<CartoonModel> list = new List<CartoonModel>();
                //打开动漫应用时，从数据库获取绘本、课程或视频的动漫集记录（取coursecode的动漫集）
                MultimediaBookPreparationModel multimedia = _currentCommidity.MultimediaBookModel as MultimediaBookPreparationModel;
                // For download, preview, content and edit, this is looked up by contentid in the
                // cached _chapterInfoModel. It is null when no entry matches.
                CartoonModel cartoonModel = null;

                string message = string.Empty;
                string messageid = string.Empty;
                switch (action)
                {
                    //获取动漫列表数据
                    case "getData":
                        message = "获取动漫列表数据";
                        messageid = "get_cartoon_list";

                        string[] s;
                        if (multimedia != null)
                        {
                            // FromBookid is split on '_' and its second part becomes _bookId; for
                            // example, "x_123_y" yields "123". With fewer than two parts, or with
                            // no multimedia model, _bookId keeps the value from an earlier
                            // getData, which is null the first time.
                            s = multimedia.FromBookid.Split('_');
                            if (s.Count() >= 2)
                            {
                                _bookId = s[1];
                            }
                        }
                        // Both ids are kept in fields because add and edit reuse them later to
                        // fetch the list again.
                        _pid = _chapter.pid;

                        MethodDelegate m = GetCartoonListByBookidAndPid;
                        AsyncCallback c = new AsyncCallback(GetCartoonListCallback);
                        // BeginInvoke runs the fetch on a thread-pool thread and the handler
                        // returns at once. GetCartoonListCallback posts the page when the fetch
                        // ends, and the delegate itself is passed as the async state object.
                        IAsyncResult iar = m.BeginInvoke(_bookId, _pid, c, m);

                        break;
                    //添加动漫
                    case "add":
                        message = "新增动漫";
                        messageid = "add_cartoon";
                        // The timestamp is whole seconds since the Unix epoch in UTC, rounded by
                        // Convert.ToInt64; for example, 100.6 elapsed seconds becomes "101". Each
                        // action computes a fresh value before calling the service.
                        TimeSpan ts_1 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        _timestamp = Convert.ToInt64(ts_1.TotalSeconds).ToString();

                        // Requires _chapterInfoModel to be loaded already by getData. When the
                        // list has entries, the contentid sent by the page is replaced by the last
                        // entry's contentid. With an empty list, the page's own contentid is used.
                        if (_chapterInfoModel.list != null && _chapterInfoModel.list.Count > 0)
                        {
                            contentid = _chapterInfoModel.list[_chapterInfoModel.list.Count - 1].contentid;
                        }
                        // _operateType[0] is "alter". The service returns the query string that
                        // ShowCartoon hands to CartoonShowForm.
                        _query = new QuareniaService().ExeCartoonOperate(_chapterInfoModel.coursecode, contentid, _timestamp, _operateType[0], "encode");
                        
                        //进入动漫界面
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // Invoke runs ShowCartoon on the form's UI thread and waits for it to
                            // return. ShowDialog blocks until the dialog closes, so the fetch
                            // below sees whatever was added inside it.
                            ShowCartoon("新增动漫");
                        }));

                        // Fetches the list again synchronously with the same bookId and pid. The
                        // result replaces the cached model that later lookups and downloads read.
                        _chapterInfoModel = new QuareniaService().GetCartoonListInfo(_bookId, _pid, "encode");
                        
                        jsonMd.bookname = _currentCommidity.CurrentMatOrAssModel.commidity.com_name;
                        jsonMd.chaptername = _chapter.label;
                        jsonMd.action = "fillData";

                        CartoonSearchResult csdd = null;
                        if (_chapterInfoModel != null && _chapterInfoModel.list != null)
                        {
                            // After an add, the page is reset to page 1 regardless of _pageNum.
                            // With 17 entries, that means indexes 0 to 7.
                            csdd = SetPageStruct(1, _chapterInfoModel.list);
                            list = GetCartoonsByPageId(1, csdd._APP_P_COUNT, csdd._APP_RESULT_COUNT);
                            csdd._APP_RESULT_LIST = list.ToArray();
                        }
                        // csdd stays null when the new fetch returned no model or no list, and
                        // that null is what gets posted as data.
                        jsonMd.data = csdd;

                        _browser.PostWebPageMessage(jsonMd.ToString());

                        break;
                    //下载动漫
                    case "download":
                        message = "下载动漫";
                        messageid = "download_cartoon";
                        TimeSpan ts_2 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        _timestamp = Convert.ToInt64(ts_2.TotalSeconds).ToString();
                        
                        cartoonModel = GetCartoonInfo(contentid);

                        // _operateType[1] is "download". The returned VerInfo carries the server's
                        // four timestamps (timemeta, timegame, timepublic, timeplay), which
                        // DownCartoonFile compares with the local version files.
                        VerInfo serverVerInfo = new QuareniaService().GetServerVerInfo(_chapterInfoModel.coursecode, contentid, _timestamp, _operateType[1]);
                        
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // The whole check, download, unzip and AddCartoon sequence runs inside
                            // Invoke on the UI thread. That thread stays occupied until every
                            // needed package has been fetched and unpacked.
                            DownCartoonFile(_chapterInfoModel, cartoonModel, serverVerInfo, multimedia);
                        }));
                        break;
                    //在线预览动漫
                    case "preview":
                        message = "在线预览";
                        messageid = "preview_cartoon";
                        TimeSpan ts_3 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        _timestamp = Convert.ToInt64(ts_3.TotalSeconds).ToString();

                        cartoonModel = GetCartoonInfo(contentid);
                        // _operateType[2] is "preview". Only _query changes here; the list is not
                        // fetched again after the dialog closes.
                        _query = new QuareniaService().ExeCartoonOperate(_chapterInfoModel.coursecode, contentid, _timestamp, _operateType[2], "encode");

                        this.Invoke(new MethodInvoker(() =>
                        {
                            // The dialog title is the exercise name plus a suffix naming the
                            // action.
                            ShowCartoon(cartoonModel.exerciseName + "-在线预览");
                        }));
                        break;
                    //查看试题
                    case "content":
                        message = "查看试题";
                        messageid = "content_cartoon";
                        TimeSpan ts_4 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        _timestamp = Convert.ToInt64(ts_4.TotalSeconds).ToString();
                        cartoonModel = GetCartoonInfo(contentid);
                        // _operateType[3] is "content". As with preview, the cached list is left
                        // as it is.
                        _query = new QuareniaService().ExeCartoonOperate(_chapterInfoModel.coursecode, contentid, _timestamp, _operateType[3], "encode");
                        this.Invoke(new MethodInvoker(() =>
                            {
                                ShowCartoon(cartoonModel.exerciseName + "-查看试题");
                            }));
                        break;
                    //动漫编辑
                    case "edit":
                        message = "动漫编辑";
                        messageid = "edit_cartoon";
                        TimeSpan ts_5 = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        _timestamp = Convert.ToInt64(ts_5.TotalSeconds).ToString();
                        cartoonModel = GetCartoonInfo(contentid);
                        // _operateType[4] is "edit". The dialog runs modally through Invoke before
                        // the list is fetched again below.
                        _query = new QuareniaService().ExeCartoonOperate(_chapterInfoModel.coursecode, contentid, _timestamp, _operateType[4], "encode");
                        this.Invoke(new MethodInvoker(() =>
                            {
                                ShowCartoon(cartoonModel.exerciseName + "-动漫编辑");
                            }));
                        // As in add, the list is fetched again only after the edit dialog closes,
                        // and then page 1 is posted.
                        _chapterInfoModel = new QuareniaService().GetCartoonListInfo(_bookId, _pid, "encode");

                        jsonMd.bookname = _currentCommidity.CurrentMatOrAssModel.commidity.com_name;
                        jsonMd.chaptername = _chapter.label;
                        jsonMd.action = "fillData";
                        
                        CartoonSearchResult cs = null;
                        if (_chapterInfoModel != null && _chapterInfoModel.list != null)
                        {
                            cs = SetPageStruct(1, _chapterInfoModel.list);
                            list = GetCartoonsByPageId(1, cs._APP_P_COUNT, cs._APP_RESULT_COUNT);
                            cs._APP_RESULT_LIST = list.ToArray();
                        }
                        jsonMd.data = cs;

                        _browser.PostWebPageMessage(jsonMd.ToString());
                        // Unlike add, edit also reloads the browser after posting the refreshed
                        // list.
                        _browser.Reload();
                        
                        break;
                    // Unrecognised actions are ignored and no reply is sent to the page.
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 获取动漫列表回调函数
        /// </summary>
        /// <param name="iar">IAsyncResult</param>
        public void GetCartoonListCallback(IAsyncResult iar)
        {
            // Runs on the thread-pool thread once GetCartoonListByBookidAndPid returns. It reads
            // the _chapterInfoModel that method stored rather than the delegate's return value,
            // and posts the page numbered _pageNum from the request.
            dynamic md = new DynamicJsonObject((IDictionary<string, object>)null);
            List<CartoonModel> list = new List<CartoonModel>();
            md.bookname = _currentCommidity.CurrentMatOrAssModel.commidity.com_name;
            md.chaptername = _chapter.label;
            md.action = "fillData";

            CartoonSearchResult csdd = null;
            if (_chapterInfoModel != null && _chapterInfoModel.list != null)
            {
                // With 17 entries and _pageNum 3, the page count is 3 and the page holds only the
                // entry at index 16.
                csdd = SetPageStruct(_pageNum, _chapterInfoModel.list);
                list = GetCartoonsByPageId(_pageNum, csdd._APP_P_COUNT, csdd._APP_RESULT_COUNT);
                csdd._APP_RESULT_LIST = list.ToArray();
            }
            // If the service returned nothing, data is posted as null, so the page receives only
            // the names and the action.
            md.data = csdd;

            _browser.PostWebPageMessage(md.ToString());
        }

        /// <summary>
        /// 拿到动漫列表信息
        /// </summary>
        /// <param name="bookId">bookId</param>
        /// <param name="pid">pid</param>
        /// <returns>动漫列表对象</returns>
        public ChapterInfoModel GetCartoonListByBookidAndPid(string bookId, string pid)
        {
            // Stores the result in _chapterInfoModel as a side effect. GetCartoonListCallback
            // relies on that field, not on the value returned through the delegate.
            _chapterInfoModel = new QuareniaService().GetCartoonListInfo(bookId, pid, "encode");
            return _chapterInfoModel;
        }

        /// <summary>
        /// 发送消息至Web
        /// </summary>
        /// <param name="msg">消息</param>
        protected void PostWebPageMessage(string msg)
        {
            _browser.PostWebPageMessage(msg);
        }

        /// <summary>
        /// 根据页ID获取相应的动漫数据
        /// </summary>
        /// <param name="pageIndex">页ID</param>
        /// <param name="pageCount">页的总数</param>
        /// <param name="cartoonCount">动漫数据总数</param>
        /// <returns>返回页面数据</returns>
        public List<CartoonModel> GetCartoonsByPageId(int pageIndex, int pageCount, int cartoonCount)
        {
            // Cuts one page out of _chapterInfoModel.list, using a 1-based pageIndex and NUM
            // entries per page. pageCount and cartoonCount must describe that same list, as
            // SetPageStruct computes them from it.
            try
            {
                //相对Index
                int _pageCurrentFirstCartoonModelIndex = (pageIndex - 1) * NUM;
                // Page 2 normally spans indexes 8 to 15. On the last page, or any page beyond it,
                // the end is clamped to cartoonCount - 1, so page 3 of 17 entries covers index 16
                // only.
                int _pageCurrentLastCartoonModelIndex = pageIndex * NUM - 1;
                //若为最后一页
                if (pageIndex >= pageCount)
                {
                    //指向最后一个
                    _pageCurrentLastCartoonModelIndex = cartoonCount - 1;
                }

                // For an empty list, pageCount is 0, so page 1 counts as the last page. The end
                // index becomes -1, the loop adds nothing, and an empty list is returned.
                List<CartoonModel> cartoonModelList = new List<CartoonModel>();
                for (int i = _pageCurrentFirstCartoonModelIndex; i <= _pageCurrentLastCartoonModelIndex; i++)
                {
                    cartoonModelList.Add(_chapterInfoModel.list[i]);
                }
                return cartoonModelList;
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 下载动漫压缩包
        /// </summary>
        /// <param name="chapterInfoModel">ChapterInfoModel</param>
        /// <param name="cartoonModel">CartoonModel</param>
        /// <param name="serverVerInfo">serverVerInfo版本信息</param>
        /// <param name="multimedia">MultimediaBookPreparationModel</param>
        public void DownCartoonFile(ChapterInfoModel chapterInfoModel, CartoonModel cartoonModel, VerInfo serverVerInfo, DorlaTo.Model.CommidityModel.MultimediaBookPreparationModel multimedia)
        {
            // Brings four local packages up to date before a cartoon opens: the course material
            // under the user folder, the game, the shared public game files, and the player. Each
            // package has a JSON version file holding one timestamp. A package is downloaded from
            // urlPath, unzipped, and its version file rewritten when the local timestamp is
            // missing, empty or older than the server's. The game's swf path is then handed to
            // FrmReadeView.AddCartoon.
            try
            {
                string applicationURL = AppDomain.CurrentDomain.BaseDirectory;
                string platform = multimedia.commidity_book.platform_id;
                // Builds the per-user relative path. For example, uid "u1" and platform "p2" give
                // u1\resource\mbook_p2\resource\course, which is placed under the program's user
                // folder.
                string path = _uid + "\\resource\\mbook_" + platform + "\\resource\\course";

                // The course version file sits beside the unpacked course content, in the
                // coursecode\contentid folder.
                string timemeta = applicationURL + @"\user\" + path + @"\" + chapterInfoModel.coursecode + @"\" + cartoonModel.contentid + @"\timemeta.txt";
                string timegame = applicationURL + @"\tool\cartoon\game\" + cartoonModel.gameId + @"\timegame.txt";
                // These checks throw IOException before anything is read or downloaded if
                // coursecode, contentid or gameId would carry the path outside its base folder.
                EnsureUnderFolder(applicationURL + @"\user\" + path, timemeta);
                EnsureUnderFolder(applicationURL + @"\tool\cartoon\game\", timegame);
                // The public and player version files have fixed names, so no folder check is made
                // for them.
                string timepublic = applicationURL + @"\tool\cartoon\game\public\timepublic.txt";
                string timeplay = applicationURL + @"\tool\cartoon\timeplay.txt";

                // A null local VerInfo means no version file exists yet, which forces that package
                // to be downloaded.
                VerInfo localTimemeta = null;
                VerInfo localTimegame = null;
                VerInfo localTimepublic = null;
                VerInfo localTimeplay = null;

                //动漫素材包
                if (File.Exists(timemeta))
                {
                    // The file is read with the system's ANSI code page. Its lines are joined
                    // without line breaks before JSON parsing.
                    using (StreamReader sr = new StreamReader(timemeta, Encoding.Default))
                    {
                        string line;
                        string str = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            str = str + line.ToString();
                        }
                        // NullValueHandling.Ignore skips null JSON values, so those properties
                        // keep their default values.
                        localTimemeta = (VerInfo)JsonConvert.DeserializeObject<VerInfo>(str, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                }

                //游戏包
                if (File.Exists(timegame))
                {
                    // Reads the game's version file the same way, from
                    // tool\cartoon\game\gameId\timegame.txt.
                    using (StreamReader sr = new StreamReader(timegame, Encoding.Default))
                    {
                        string line;
                        string str = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            str = str + line.ToString();
                        }
                        localTimegame = (VerInfo)JsonConvert.DeserializeObject<VerInfo>(str, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                }

                //公共的游戏包
                if (File.Exists(timepublic))
                {
                    // Reads the version file for the public files shared by all games.
                    using (StreamReader sr = new StreamReader(timepublic, Encoding.Default))
                    {
                        string line;
                        string str = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            str = str + line.ToString();
                        }
                        localTimepublic = (VerInfo)JsonConvert.DeserializeObject<VerInfo>(str, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                }

                //游戏播放器
                if (File.Exists(timeplay))
                {
                    // Reads the player's version file in tool\cartoon.
                    using (StreamReader sr = new StreamReader(timeplay, Encoding.Default))
                    {
                        string line;
                        string str = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            str = str + line.ToString();
                        }
                        localTimeplay = (VerInfo)JsonConvert.DeserializeObject<VerInfo>(str, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }
                }


                //服务器对象序列化字符串
                string str_json = string.Empty;
                // resultPath is set in both branches of the game check, so it names the game's swf
                // whenever AddCartoon is reached.
                string resultPath = string.Empty;
                string pathStr = string.Empty;
                string fileName;

                //动漫素材包判断
                if ((localTimemeta == null || string.IsNullOrEmpty(localTimemeta.timemeta)) || (Convert.ToDateTime(serverVerInfo.timemeta) > Convert.ToDateTime(localTimemeta.timemeta)))
                {
                    // The condition above downloads when there is no version file, when timemeta
                    // is empty, or when the server date is later. Convert.ToDateTime parses both
                    // strings with the current culture, so equal dates skip the download.
                    pathStr = applicationURL + @"\user" + @"\" + path;
                    if (!Directory.Exists(pathStr))
                    {
                        Directory.CreateDirectory(pathStr);
                    }
                    // The zip is saved as coursecode_contentid.zip in the per-user folder and
                    // unpacked into its coursecode\contentid subfolder.
                    fileName = chapterInfoModel.coursecode + "_" + cartoonModel.contentid + ".zip";
                    EnsureUnderFolder(pathStr, pathStr + "\\" + fileName);
                    EnsureUnderFolder(pathStr, pathStr + "\\" + chapterInfoModel.coursecode + "\\" + cartoonModel.contentid + "\\");
                    // The URL is urlPath followed by mainboweb/coursezip/coursecode_contentid.zip,
                    // so urlPath must end with a "/" for the parts to join.
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(string.Format("{0}mainboweb/coursezip/{1}_{2}.zip", urlPath, chapterInfoModel.coursecode, cartoonModel.contentid));
                    // GetResponse throws WebException on a failed request. That happens before the
                    // version file is rewritten, so the next attempt downloads again.
                    HttpWebResponse Myrp = (HttpWebResponse)Myrq.GetResponse();
                    using (Stream inStream = Myrp.GetResponseStream())
                    {
                        if (inStream != null)
                        using (Stream outStream = new FileStream(pathStr + "\\" + fileName, FileMode.Create))
                            {
                                // Copies the response in 1024-byte chunks until Read returns 0 at
                                // the end of the stream. FileMode.Create overwrites any zip left
                                // from an earlier run.
                                byte[] bufferbt = new byte[1024];
                                int allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                while (allbyte > 0)
                                {
                                    outStream.Write(bufferbt, 0, allbyte);
                                    allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                }
                            }
                    }

                    Myrp.Close();
                    Myrq.Abort();

                    // The zip is unpacked and then deleted. The version file is written only after
                    // both steps succeed.
                    UnZip(pathStr + "\\" + fileName, pathStr + "\\" + chapterInfoModel.coursecode + "\\" + cartoonModel.contentid + "\\");
                    File.Delete(pathStr + "\\" + fileName);

                    // The rewritten file holds only the timestamp for this package.
                    localTimemeta = new VerInfo();
                    localTimemeta.timemeta = serverVerInfo.timemeta;
                    str_json = JsonConvert.SerializeObject(localTimemeta);
                    WriteVerInfo(timemeta, str_json);
                }

                //游戏包判断
                if ((localTimegame == null || string.IsNullOrEmpty(localTimegame.timegame)) || (Convert.ToDateTime(serverVerInfo.timegame) > Convert.ToDateTime(localTimegame.timegame)))
                {
                    pathStr = applicationURL + @"\tool\cartoon\game\";
                    if (!Directory.Exists(pathStr))
                    {
                        Directory.CreateDirectory(pathStr);
                    }
                    // The game zip, gameId.zip, is unpacked into the game\gameId folder.
                    fileName = cartoonModel.gameId + ".zip";
                    EnsureUnderFolder(pathStr, pathStr + fileName);
                    EnsureUnderFolder(pathStr, pathStr + cartoonModel.gameId + "\\");
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(string.Format("{0}mainboweb/gamezip/{1}.zip", urlPath, cartoonModel.gameId));
                    HttpWebResponse Myrp = (HttpWebResponse)Myrq.GetResponse();
                    using (Stream inStream = Myrp.GetResponseStream())
                    {
                        if (inStream != null)
                        using (Stream outStream = new FileStream(pathStr + fileName, FileMode.Create))
                            {
                                byte[] bufferbt = new byte[1024];
                                int allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                while (allbyte > 0)
                                {
                                    outStream.Write(bufferbt, 0, allbyte);
                                    allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                }
                            }
                    }
                    
                    Myrp.Close();
                    Myrq.Abort();

                    UnZip(pathStr + fileName, pathStr + cartoonModel.gameId + "\\");
                    File.Delete(pathStr + fileName);
                    // The file AddCartoon plays is gameId.swf inside that same game folder.
                    resultPath = pathStr + cartoonModel.gameId + "\\" + cartoonModel.gameId + ".swf";

                    localTimegame = new VerInfo();
                    localTimegame.timegame = serverVerInfo.timegame;
                    str_json = JsonConvert.SerializeObject(localTimegame);
                    WriteVerInfo(timegame, str_json);
                }
                else
                {
                    // The game is current, so the swf path is built from the existing folder
                    // without any network request.
                    pathStr = applicationURL + @"\tool\cartoon\game\" + cartoonModel.gameId + "\\";
                    resultPath = pathStr + cartoonModel.gameId + ".swf";
                }

                //公共游戏包判断
                if ((localTimepublic == null || string.IsNullOrEmpty(localTimepublic.timepublic)) || (Convert.ToDateTime(serverVerInfo.timepublic) > Convert.ToDateTime(localTimepublic.timepublic)))
                {
                    pathStr = applicationURL + @"\tool\cartoon\game\";
                    if (!Directory.Exists(pathStr))
                    {
                        Directory.CreateDirectory(pathStr);
                    }
                    // public.zip unpacks into game\public. It is shared by all games, so a single
                    // version file covers it.
                    fileName = "public.zip";
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(string.Format("{0}mainboweb/gamezip/public.zip", urlPath));
                    HttpWebResponse Myrp = (HttpWebResponse)Myrq.GetResponse();
                    using (Stream inStream = Myrp.GetResponseStream())
                    {
                        if (inStream != null)
                        using (Stream outStream = new FileStream(pathStr + fileName, FileMode.Create))
                            {
                                byte[] bufferbt = new byte[1024];
                                int allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                while (allbyte > 0)
                                {
                                    outStream.Write(bufferbt, 0, allbyte);
                                    allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                }
                            }
                    }
                    
                    Myrp.Close();
                    Myrq.Abort();

                    UnZip(pathStr + fileName, pathStr + "public\\");
                    File.Delete(pathStr + fileName);

                    localTimepublic = new VerInfo();
                    localTimepublic.timepublic = serverVerInfo.timepublic;
                    str_json = JsonConvert.SerializeObject(localTimepublic);
                    WriteVerInfo(timepublic, str_json);
                }

                //动漫播放器判断
                if ((localTimeplay == null || string.IsNullOrEmpty(localTimeplay.timeplay)) || (Convert.ToDateTime(serverVerInfo.timeplay) > Convert.ToDateTime(localTimeplay.timeplay)))
                {
                    pathStr = applicationURL + @"\tool\cartoon\";
                    if (!Directory.Exists(pathStr))
                    {
                        Directory.CreateDirectory(pathStr);
                    }
                    // play.zip unpacks directly into tool\cartoon, next to timeplay.txt.
                    fileName = "play.zip";
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(string.Format("{0}mainboweb/gamezip/play.zip", urlPath));
                    HttpWebResponse Myrp = (HttpWebResponse)Myrq.GetResponse();
                    using (Stream inStream = Myrp.GetResponseStream())
                    {
                        if (inStream != null)
                            using (Stream outStream = new FileStream(pathStr + fileName, FileMode.Create))
                            {
                                byte[] bufferbt = new byte[1024];
                                int allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                while (allbyte > 0)
                                {
                                    outStream.Write(bufferbt, 0, allbyte);
                                    allbyte = inStream.Read(bufferbt, 0, bufferbt.Length);
                                }
                            }
                    }
                    Myrp.Close();
                    Myrq.Abort();

                    UnZip(pathStr + fileName, pathStr);
                    File.Delete(pathStr + fileName);

                    localTimeplay = new VerInfo();
                    localTimeplay.timeplay = serverVerInfo.timeplay;
                    str_json = JsonConvert.SerializeObject(localTimeplay);
                    WriteVerInfo(timeplay, str_json);
                }

                // Called after all four checks, so each package whose local timestamp was missing
                // or older has been refreshed first.
                _frmReadeView.AddCartoon(resultPath, chapterInfoModel, cartoonModel, platform);
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 写入版本信息至文本中
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="str">JSON格式</param>
        public void WriteVerInfo(string path, string str)
        {
            // Rebuilds the parent folder by splitting on '\' and rejoining every part but the
            // last. For example, "C:\a\b\t.txt" gives "C:\a\b".
            try
            {
                string[] pathParts = path.Split('\\');
                string resultPath = "";
                for (int i = 0; i < pathParts.Length - 1; i++)
                {
                    if (i == pathParts.Length - 2)
                    {
                        resultPath = resultPath + pathParts[i];
                    }
                    else
                    {
                        resultPath = resultPath + pathParts[i] + @"\";
                    }
                }

                // The folder is created first because FileStream does not create missing
                // directories.
                if (!Directory.Exists(resultPath))
                {
                    Directory.CreateDirectory(resultPath);
                }

                // FileMode.Create truncates an existing file, so the old version JSON is replaced
                // completely.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        //开始写入
                        sw.Write(str);
                        //清空缓冲区
                        sw.Flush();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 动漫界面
        /// </summary>
        /// <param name="name">动漫名</param>
        public void ShowCartoon(object name)
        {
            try
            {
                // Opens CartoonShowForm modally with the log.php page under urlPath and the
                // current _query. The calling thread waits until the dialog closes.
                CartoonShowForm frm = new CartoonShowForm(name.ToString(), string.Format("{0}mainboweb/uclass/log.php", urlPath), _query);
                frm.ShowDialog();
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 通过contentId获取CartoonModel
        /// </summary>
        /// <param name="contentid">contentid</param>
        /// <returns>CartoonModel</returns>
        public CartoonModel GetCartoonInfo(string contentid)
        {
            // Searches the cached list linearly by contentid and returns the first match or null.
            // It needs _chapterInfoModel and its list to be loaded.
            CartoonModel cartoonModel;
            try
            {
                cartoonModel = _chapterInfoModel.list.Where(vo => vo.contentid == contentid).FirstOrDefault();
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
            return cartoonModel;
        }

        /// <summary>
        /// 确认路径位于指定目录之内
        /// </summary>
        /// <param name="folder">目录</param>
        /// <param name="path">路径</param>
        private static void EnsureUnderFolder(string folder, string path)
        {
            // Both paths are made absolute, which resolves any ".." segments. The root gets
            // exactly one trailing backslash, so a path under "C:\x\game2" does not pass as being
            // inside "C:\x\game". The comparison ignores case, as Windows paths do.
            string root = Path.GetFullPath(folder).TrimEnd('\\', '/') + "\\";
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                // Throwing here, rather than returning a flag, stops DownCartoonFile before it
                // touches the disk.
                throw new IOException("Path is outside of the expected folder: " + path);
            }
        }

        /// <summary>
        /// 动漫资源解析
        /// </summary>
        /// <param name="fileFromUnZip">fileFromUnZip</param>
        /// <param name="fileToUnZip">fileToUnZip</param>
        public static string UnZip(string fileFromUnZip, string fileToUnZip)
        {
            // Reads entries one after another with Ionic.Zip's ZipInputStream and writes each
            // file's bytes into a single folder. It returns the path of the last entry written;
            // DownCartoonFile does not use that value.
            try
            {
                string resultToUnZip = string.Empty;
                string taskFileName;
                ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(fileFromUnZip));
                ZipEntry zipEntry;

                while ((zipEntry = zipInputStream.GetNextEntry()) != null)
                {
                    fileToUnZip = fileToUnZip + "/";
                    // Path.GetFileName drops any folders in the entry name, so nested entries are
                    // flattened and each output stays inside the target folder. Folder entries
                    // give an empty name and are skipped.
                    taskFileName = Path.GetFileName(zipEntry.FileName);
                    // With a trailing separator on the target, Path.GetDirectoryName returns the
                    // target folder itself rather than its parent.
                    string parentPath = Path.GetDirectoryName(fileToUnZip) + "\\";
                    resultToUnZip = parentPath + taskFileName;
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(parentPath);

                    if (taskFileName != string.Empty)
                    {
                        // File.Create overwrites any existing file with the same name.
                        FileStream streamWriter = File.Create(parentPath + taskFileName);

                        int size;

                        byte[] data = new byte[2048];

                        while (true)
                        {
                            // Read returns only the current entry's bytes and returns 0 at its
                            // end; GetNextEntry then moves to the next entry.
                            size = zipInputStream.Read(data, 0, data.Length);
                            if (size > 0)
                                streamWriter.Write(data, 0, size);
                            else break;
                        }
                        streamWriter.Close();
                    }
                }
                zipInputStream.Close();
                return resultToUnZip;
            }
            catch (System.Exception)
            {
                throw;//抛出原有异常
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing">释放标记</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and the base form is
            // always disposed after it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗体绘制
        /// </summary>
        /// <param name="e">绘制区域参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // Draws a 1-pixel #cccccc border. Subtracting 2 from width and height keeps the right
            // and bottom lines inside the window; for a window 841 pixels wide, the right line
            // falls at x 839.
            Pen p = new Pen(System.Drawing.ColorTranslator.FromHtml("#cccccc"), 1);
            Rectangle rect = new Rectangle(0, 0, this.Width - 2, this.Height - 2);
            g.DrawRectangle(p, rect);
            e.Graphics.InterpolationMode = InterpolationMode.Low;
        }

        /// <summary>
        /// 获取动漫列表委托
        /// </summary>
        /// <param name="iCallTime">bookId</param>
        /// <param name="iExecThread">pid</param>
        /// <returns>动漫列表对象</returns>
        private delegate ChapterInfoModel MethodDelegate(string iCallTime, string iExecThread);
        #region used api

        /// <summary>
        ///  设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCartoonList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlCartoonList
            // 
            this.pnlCartoonList.Location = new System.Drawing.Point(1, 42);
            this.pnlCartoonList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlCartoonList.Name = "pnlCartoonList";
            this.pnlCartoonList.Size = new System.Drawing.Size(834, 605);
            this.pnlCartoonList.TabIndex = 7;
            // 
            // CartoonMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 654);
            this.Controls.Add(this.pnlCartoonList);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "CartoonMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 动漫练习";
            this.Load += new System.EventHandler(this.CartoonMainForm_Load);
            this.Controls.SetChildIndex(this.pnlCartoonList, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
