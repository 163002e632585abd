/*
 * Holds the teaching client's process-wide session state behind a lazily created singleton. That
 * state covers the signed-in user, the current textbook and teaching-material records, player
 * objects and load flags, a keyed module cache, and a product configuration object built at
 * construction. Most directory properties are recomputed on each read from the application base
 * directory and, for per-user paths, from the current user's id, so User must be set before
 * UserDir or any path built on it is read. The current-book paths also need BookAttribute or
 * MbookAttribute. Static helpers report processor address width, an OS description and an
 * uninstall registry key path, and an instance property reports whether the program runs from a
 * removable drive.
 */
using System;
using System.IO;
using System.Collections;
using DorlaTo.Model;
using DorlaTo.Model.Database;
using System.Collections.Generic;
using DorlaTo.Common.Catelog;
using System.Management;
using DorlaTo.Define;
using System.Security.Principal;
namespace DorlaTo.Common.Global
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class GlobalVariant : IDisposable
    {
        /// <summary>
        /// Shared by Instance and cleared by Dispose, so the next Instance read after a Dispose
        /// builds a new object with empty state.
        /// </summary>
        private static GlobalVariant _instance;
        /// <summary>
        /// Guards only the null check and creation inside Instance; no other member of this class
        /// takes the lock.
        /// </summary>
        private static object _objlocked = new object();
        /// <summary>
        /// Backing value of the static pageType property, so it is shared across instances and
        /// survives Dispose.
        /// </summary>
        private static int _pagetype = 0;

        /// <summary>
        /// Captured once per instance; every path property below is rooted here.
        /// </summary>
        private String appRoot = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The property exposes a public setter, so callers can replace the list object itself, not
        /// only its items.
        /// </summary>
        private ArrayList previewlist = new ArrayList();

        /// <summary>
        /// Kept apart from currentUser: the resource-platform account and the signed-in user are
        /// set independently, and nothing here copies one into the other.
        /// </summary>
        private app_user _resPlatformUser = null;  //资源平台用户
        #region 私有变量定义

        private DorlaTo.Model.Database.app_user currentUser = null;                  // 当前用户
        private DorlaTo.Model.Database.AppUserConfig currentUserConfig = null;               // 当前用户配置
        private DorlaTo.Model.Database.AppSystemConfig currentSystemConfig = null;           // 当前系统配置

        /// <summary>
        /// The Book and Mbook pairs are independent: UserCurrentBookDir reads only
        /// currentBookAttribute and UserCurrentMbookDir reads only currentMbookAttribute.
        /// </summary>
        private DorlaTo.Model.Database.commidity_book currentBook = null;                    // 当前课本结构
        private DorlaTo.Model.Database.commidity_book currentMbook = null;                    // 当前课本结构

        /// <summary>
        /// Its com_type selects the folder prefix in UserCurrentBookDir, and its platform_id
        /// becomes part of the folder name.
        /// </summary>
        private DorlaTo.Model.Database.commidity currentBookAttribute = null;            // 当前课本属性
        private DorlaTo.Model.Database.commidity currentMbookAttribute = null;            // 当前课本属性

        private BookViewMode bookViewMode = BookViewMode.Preparation;                            //当前讲授课本显示模式，课本OR共案
        private string playername = string.Empty;
        private Object player1 = null;
        private Object player2 = null;                                            //课件播放器 
        private Object player3 = null;                                            //课件播放器 

        private bool player1loaded = false;                                            //课件播放器加载状态 
        private bool player2loaded = false;                                            //课件播放器加载状态
        private bool player3loaded = false;                                            //课件播放器加载状态

        private string bookEnPath = string.Empty;

        /// <summary>
        /// Subfolder names under GetTempBasicPath, used by GetTempAnswer and UserCacheSpaceDir
        /// respectively.
        /// </summary>
        private readonly String tempanswer = "answer";
        private readonly String tempspace = "space";
        #endregion

        /// <summary>
        /// Each construction builds a new ProductPrj, whose constructor reads product configuration
        /// and registers resource factories. Because this constructor is public, instances can also
        /// be made apart from the singleton.
        /// </summary>
        public GlobalVariant()
        {
            ProductProject = new ProductPrj();
        }

        /// <summary>
        /// 单例
        /// </summary>
        public static GlobalVariant Instance
        {
            get
            {
                // Creating under the lock stops two threads that read Instance at the same moment
                // from each building an object; the return happens after the lock is released.
                lock (_objlocked)
                {
                    if (_instance == null)
                        _instance = new GlobalVariant();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 释放单例
        /// </summary>
        public void Dispose()
        {
            // Only clears the static reference. ProductProject is not disposed, and callers still
            // holding this object keep using its state.
            _instance = null;
        }

        /// <summary>
        /// 预览列表
        /// </summary>
        public ArrayList PreViewList
        {
            get { return previewlist; }
            set { previewlist = value; }
        }

        /// <summary>
        /// 产品项目
        /// </summary>
        public ProductPrj ProductProject { get; private set; }

        /// <summary>
        /// 模块元素级数据缓存
        /// </summary>
        Dictionary<string, Object> _moduleCaches = new Dictionary<string, object>();

        public bool CommonResPermit = true;
        public bool AutoExamine = true;

        /// <summary>
        /// Built once per instance from the roaming application data folder; the trailing separator
        /// lets callers append file names directly.
        /// </summary>
        public string DecryptTempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\valtetro\\Decrypt\\";//解密资源路径

        /// <summary>
        /// 当前登录的用户对象
        /// </summary>
        public app_user User
        {
            get
            { return currentUser; }
            set
            { currentUser = value; }
        }
        /// <summary>
        /// 资源平台登录用户
        /// </summary>
        public app_user ResPlatformUser
        {
            get { return _resPlatformUser; }
            set
            {
                _resPlatformUser = value;
            }
        }
        /// <summary>
        /// 当前用户的基本系统信息
        /// </summary>
        public UserinfoSysResult Userinfo { get; set; }
        /// <summary>
        /// 当前用户的基本信息
        /// </summary>
        public AppUserConfig UserConfig
        {
            get { return currentUserConfig; }
            set { currentUserConfig = value; }
        }

        public AppSystemConfig SystemConfig
        {
            get { return currentSystemConfig; }
            set { currentSystemConfig = value; }
        }

        public commidity_book Book
        {
            get { return currentBook; }
            set { currentBook = value; }
        }
        public commidity_book Mbook
        {
            get { return currentMbook; }
            set { currentMbook = value; }
        }
        public commidity BookAttribute
        {
            get { return currentBookAttribute; }
            set { currentBookAttribute = value; }
        }

        public commidity MbookAttribute
        {
            get { return currentMbookAttribute; }
            set { currentMbookAttribute = value; }
        }
        public bool ForceExit { get; set; }
        /// <summary>
        /// 程序数据库目录
        /// </summary>
        public string DataDir
        {
            get { return Path.Combine(appRoot, "db"); }
        }

        /// <summary>
        /// 程序缓存目录
        /// </summary>
        public string CacheDir
        {
            get { return Path.Combine(appRoot, "cache"); }
        }

        /// <summary>
        /// 当前用户工作目录
        /// </summary>
        public String UserDir
        {
            get { return Path.Combine(appRoot, "user\\" + currentUser.id + "\\"); }
        }

        /// <summary>
        /// 授课资源临时目录
        /// </summary>
        public string UserBookDir
        {
            // Like the other per-user sub-paths, the literal ends in a separator, so the result
            // names a directory and file names can be appended straight on.
            get { return Path.Combine(UserDir, "book\\"); }
        }
        /// <summary>
        /// 用户教材目录
        /// </summary>
        public string UserMbookDir
        {
            get { return Path.Combine(UserDir, "mbook\\"); }
        }

        /// <summary>
        /// 用户模板目录
        /// </summary>
        public string TemplateDir
        {
            get { return Path.Combine(UserDir, "template\\"); }
        }

        /// <summary>
        /// 用户学科资源库目录
        /// </summary>
        public string TeachDesign
        {
            get { return Path.Combine(UserDir, "design"); }
        }

        /// <summary>
        /// 用户课件目录
        /// </summary>
        public string CoursewareDir
        {
            get { return Path.Combine(UserDir, "courseware\\"); }
        }


        /// <summary>
        /// 用户资源本地存放目录
        /// </summary>
        public string UserResourceDir
        {
            get { return Path.Combine(UserDir, "resource\\"); }
        }

        /// <summary>
        /// 显示用户文件资源的目录
        /// </summary>
        public string UserTreasuresPath
        {
            get { return Path.Combine(UserDir, "excr\\"); }
        }
        /// <summary>
        /// 授课课本所在资源目录
        /// </summary>
        public string UserCurrentResDir
        {
            // Requires MbookAttribute as well as User, since UserCurrentMbookDir reads its
            // platform_id.
            get { return Path.Combine(UserCurrentMbookDir, "resource\\"); }
        }

        /// <summary>
        /// 授课课本所在本本标注笔记目录
        /// </summary>
        public string UserCurrentPaintDir
        {
            get { return Path.Combine(UserCurrentMbookDir, "paint\\"); }
        }

        /// <summary>
        /// 授课课本所在本地笔记目录
        /// </summary>
        public string UserCurrentNoteDir
        {
            get { return Path.Combine(UserCurrentMbookDir, "note\\"); }
        }

        /// <summary>
        /// 授课课本所在条目的目录
        /// </summary>
        public string UserCurrentPagesDir
        {
            // Built on UserCurrentBookDir. When com_type is neither 1 nor 24 that value is empty
            // and Path.Combine returns just pages\, a path relative to the working directory; the
            // thumbs, cover and chapter paths behave the same way.
            get { return Path.Combine(UserCurrentBookDir, "pages\\"); }
        }
        /// <summary>
        /// 课本缩略图
        /// </summary>
        public string UserCurrentThumbsDir
        {
            get { return Path.Combine(UserCurrentBookDir, "thumbs\\"); }
        }

        /// <summary>
        /// 我的作业目录
        /// </summary>
        public string UserHomeworksDir
        {
            get { return Path.Combine(UserDir, "homeworks\\"); }
        }

        /// <summary>
        /// 学生上传的作业目录
        /// </summary>
        public string UserErrorNoteDir
        {
            get { return Path.Combine(UserDir, "errors\\"); }
        }

        /// <summary>
        /// 授课课本封面目录
        /// </summary>
        public string UserCurrentCover
        {
            get { return Path.Combine(UserCurrentBookDir, "cover.png"); }
        }
        /// <summary>
        /// 用户教材封面目录
        /// </summary>
        public string UserCurrentMCover
        {
            get { return Path.Combine(UserCurrentMbookDir, "cover.png"); }
        }

        /// <summary>
        /// 授课课本结构文件
        /// </summary>
        public string UserCurrentChapter
        {
            get { return Path.Combine(UserCurrentBookDir, "chapter.xml"); }
        }
        /// <summary>
        /// 返回系统临时目录
        /// </summary>
        public string GetSysTempDir
        {
            // Read from the environment on every call; the result is null when TEMP is not set.
            get { return Environment.GetEnvironmentVariable("TEMP"); }
        }
        /// <summary>
        /// 授课问题临时目录
        /// </summary>
        public string UserCacheAnswerDir
        {
            // The folder is created on first read if it is missing, so callers can write into it
            // at once.
            get { return GetTempAnswer(); }
        }

        /// <summary>
        /// 授课问题临时目录
        /// </summary>
        public string UserCacheSpaceDir
        {
            get { 
                // Same create-on-read pattern as GetTempAnswer, applied to the space subfolder.
                string path=Path.Combine(GetTempBasicPath,tempspace);
                if(!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// 返回临时的根目录
        /// </summary>
        public string GetTempBasicPath
        {
            get
            {
                // Not created here; only the answer and space getters create directories under it.
                return Path.Combine(appRoot,"temp");
            }
        }
        /// <summary>
        /// 帮助文件路径
        /// </summary>
        public string GetHelpPath
        {
            get
            {
                return Path.Combine(appRoot, "help\\help.chm");
            }
        }

        /// <summary>
        /// 应用中心的应用安装目录
        /// </summary>
        public string AppSetupPath
        {
            get { return Path.Combine(appRoot, "apps"); }
        }

        /// <summary>
        /// 当前进程是否以管理员身份运行
        /// </summary>
        public bool IsRunAsAdmin()
        {
            // Tests the current process token against the built-in Administrators role. Under UAC,
            // an administrator running without elevation normally tests false.
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(id);
            return p.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// 获得提示键盘路径
        /// </summary>
        public  string GetTipPath
        {
            get
            {
                // Lives in the tool folder under the base directory; its existence is not checked.
                return Path.Combine(GetToolDir, "DorlaTo.CallTabtip.exe");
            }
        }

        /// <summary>
        /// 返回自定义tool目录
        /// </summary>
        public string GetToolDir
        {
            get { return Path.Combine(appRoot, "tool"); }
        }

        /// <summary>
        /// 返回临时问题目录：
        /// </summary>
        /// <returns></returns>
        private String GetTempAnswer()
        {
            // The answer folder under the temp root is created if absent before its path is
            // returned.
            String path = Path.Combine(GetTempBasicPath,tempanswer);
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 当前用户教材目录
        /// </summary>
        public string UserCurrentMbookDir
        {
            // Throws NullReferenceException when MbookAttribute or User is null. For example, a
            // platform_id of 7 gives resource\mbook_7\ inside the user folder.
            get { return Path.Combine(UserResourceDir, "mbook_" + currentMbookAttribute.platform_id + "\\"); }
        }

        /// <summary>
        /// 当前授课课本目录
        /// </summary>
        public string UserCurrentBookDir
        {
            get
            {
                string path = "";
                // com_type 24 maps to a tass_ folder and 1 maps to a book_ folder; any other value
                // returns the empty string. Throws NullReferenceException when BookAttribute is
                // null.
                if (currentBookAttribute.com_type == 24)
                    path = Path.Combine(UserResourceDir, "tass_" + currentBookAttribute.platform_id + "\\");
                else if (currentBookAttribute.com_type == 1)
                    path = Path.Combine(UserResourceDir, "book_" + currentBookAttribute.platform_id + "\\");
                return path;
            }
        }

        /// <summary>
        /// 页面类型
        /// </summary>
        public static int pageType
        {
            // Static, unlike the other state here, so it does not reset when the singleton is
            // disposed and rebuilt.
            get { return _pagetype; }
            set { _pagetype = value; }
        }

        /// <summary>
        /// 授课课本章节列表
        /// </summary>
        public Charpter[] BookCharpters { get; set; }

        /// <summary>
        /// 授课课本正在播放的页码
        /// </summary>
        public int[] BookCurrentPages { get; set; }


        #region Dragnet 
        /// <summary>
        /// 返回系统资源图片目录
        /// </summary>
        public string ResImagePath
        {
            get { return Path.Combine(appRoot, "img\\resourcesimg"); }
        }

        /// <summary>
        /// 返回系统鼠标目录
        /// </summary>
        public string CursorImagePath
        {
            get { return Path.Combine(appRoot, "img\\cursor"); }
        }

        /// <summary>
        /// 拖拽易用互动的标题
        /// </summary>
        public string DragNetResourceTitle { get; set; }
        /// <summary>
        /// 拖拽资源的类型
        /// </summary>
        public string DragNetResourceType { get; set; }
        #endregion

        #region 授课播放器部分

        /// <summary>
        /// 获得应用程序Bin目录
        /// </summary>
        public string ApplicationBinPath
        {
            get
            { return Path.Combine(appRoot, "bin"); }
        }

        /// <summary>
        /// 应用程序图片目录
        /// </summary>
        public string ApplicationImagePath
        {
            get
            {
                return Path.Combine(appRoot, "img");
            }
        }
        public string AssetsPath
        {
            get
            {
                return Path.Combine(appRoot, "assets");
            }
        }

        /// <summary>
        /// 程序根目录
        /// </summary>
        public string ApplicationRootPath
        {
            get { return appRoot; }
        }

        /// <summary>
        /// 播放器使用的名称
        /// </summary>
        public String PlayerName
        {
            get { return playername; }
            set
            {
                playername = value;
            }
        }
        /// <summary>
        /// 返回系统类型标识
        /// </summary>
        public string ApplicationTypeName
        {
            get
            {
                // A fixed value, not read from configuration.
                return "Teacher";
            }
        }

        /// <summary>
        /// 课件播放器
        /// </summary>
        public Object Player1
        {
            // Typed as object, so callers must cast back to whatever concrete player type they
            // stored.
            get { return player1; }
            set { player1 = value; }
        }

        /// <summary>
        /// 课件播放器
        /// </summary>
        public Object Player2
        {
            get { return player2; }
            set { player2 = value; }
        }

        /// <summary>
        ///课件播放器 
        /// </summary>
        public Object Player3
        {
            get { return player3; }
            set
            {
                player3 = value;
            }
        }

        /// <summary>
        /// 播放器加载状态
        /// </summary>
        public bool Player1Loaded
        {
            // The load flags are plain fields set by callers; nothing in this class ties them to
            // the matching PlayerN value.
            get { return player1loaded; }
            set
            {
                player1loaded = value;
            }
        }

        /// <summary>
        /// 播放器加载状态
        /// </summary>
        public bool Player2Loaded
        {
            get { return player2loaded; }
            set { player2loaded = value; }
        }

        /// <summary>
        /// 播放器加载状态
        /// </summary>
        public bool Player3Loaded
        {
            get { return player3loaded; }
            set { player3loaded = value; }
        }

        /// <summary>
        /// 授课课本的当前英文版
        /// </summary>
        public string BookEnPath
        {
            get { return bookEnPath; }
            set { bookEnPath = value; }
        }

        /// <summary>
        /// 讲授课本显示模式 课本OR共案
        /// </summary>
        public BookViewMode BookViewMode
        {
            get { return bookViewMode; }
            set { bookViewMode = value; }
        }

        /// <summary>
        /// 第三方应用播放文件路径
        /// </summary>
        private string teachingPlayerPath;
        /// <summary>
        /// Backing field for IsLogined; it starts false and changes only through the property.
        /// </summary>
        private bool isLogined;
        public string TeachingPlayerPath
        {
            get { return teachingPlayerPath; }
            set { teachingPlayerPath = value; }
        }

        public bool IsLogined
        {
            get
            {
                return isLogined;
            }
            set
            {
                isLogined = value;
            }
        }
        #endregion

        #region static 
        /// <summary>
        /// 保存模块元素级数据
        /// </summary>
        public void SaveModuleCache<T>(string moduleKey, T tab)
        {
            // When the key is missing, TryGetValue overwrites cacheValue with null, so the initial
            // object only satisfies definite assignment.
            object cacheValue = new object();
            _moduleCaches.TryGetValue(moduleKey, out cacheValue);

            if (cacheValue == null)
            {
                _moduleCaches.Add(moduleKey, tab);
            }
            else
            {
                // Removing and re-adding gives the same result as assigning through the indexer:
                // the last value saved for a key wins.
                _moduleCaches.Remove(moduleKey);
                _moduleCaches.Add(moduleKey, tab);
            }
        }


        /// <summary>
        /// 加载模块级数据
        /// </summary>
        /// <param name="moduleKey"></param>
        public T GetModuleCacheBy<T>(string moduleKey)
        {
            // A missing key yields default(T), for example null for a class or 0 for int. A stored
            // value of another type makes the cast throw InvalidCastException, and a boxed value
            // type must match T exactly.
            object cacheValue = new object();
            _moduleCaches.TryGetValue(moduleKey, out cacheValue);
            if (cacheValue != null)
                return (T)cacheValue;
            return default(T);
        }

        /// <summary>
        /// 返回操作系统是32位还是64位的。
        /// </summary>
        /// <returns></returns>
        public static string OSBit()
        {
            try
            {
                // Queries WMI on the local machine for Win32_Processor.AddressWidth, which gives
                // the address width the running OS uses, such as 32 or 64.
                ConnectionOptions oConn = new ConnectionOptions();
                ManagementScope theScope = new ManagementScope("\\\\localhost", oConn);
                ObjectQuery theQuery =
                new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(theScope, theQuery);

                ManagementObjectCollection queryCollection = null;
                string osBit = null;
                queryCollection = searcher.Get();
                // With several processors the last one's value is kept; if none are returned,
                // osBit stays null.
                foreach (ManagementObject m in queryCollection)
                {
                    osBit = m["AddressWidth"].ToString();
                }
                return osBit;
            }
            catch
            {
                // Any failure, such as WMI being unavailable, returns this message text instead of
                // a width.
                return "获取错误";
            }

        }

        /// <summary>
        /// 获取操作系统。
        /// </summary>
        /// <returns></returns>
        public static string GetOsVersion()
        {
            // Calls OSBit, so this goes through a WMI query each time it runs.
            string bit = OSBit();
            string os = Environment.OSVersion.ToString();

            return string.Format("系统：{0}。位：{1}", os, bit);
        }

        /// <summary>
        /// 吉语教坛路径如注册表的路径: SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall
        /// </summary>
        /// <returns></returns>
        public static string BelroTroTeachAppPath()
        {
            string path = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            string bit = OSBit();
            // Only the exact string 32 selects the native key. A value of 64, null or the error
            // text all select the Wow6432Node key, where 32-bit programs' uninstall entries are
            // kept on 64-bit Windows.
            if (bit == "32")
            {
                path = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            }
            else
            {
                path = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            }
            return path;
        }
        #endregion

        #region new
        /// <summary>
        /// An empty value means GetDiskInfo has not run yet; any other value means _diskType holds
        /// the cached result.
        /// </summary>
        private string _tempDiskType = "";
        public EDiskType DiskTypeInfo
        {
            get
            {
                // The first read sets the flag and stores GetDiskInfo's result, and later reads
                // return that value without checking the drive again.
                if (_tempDiskType == "")
                {
                    _tempDiskType = "1";
                    return _diskType = GetDiskInfo();
                }
                else return _diskType;
            }
        }

        private EDiskType _diskType;

        private EDiskType GetDiskInfo()
        {
            // The default when no case matches. For example, a Ram drive has no case below and
            // stays DISK.
            EDiskType etype = EDiskType.DISK;
            try
            {
                // Looks at the root of the base directory, such as E:\ for a program under
                // E:\Tool\.
                DriveInfo info = new DriveInfo(Path.GetPathRoot(System.AppDomain.CurrentDomain.BaseDirectory));
                // Only a Removable drive maps to MOVEDISK. Every other drive type, and any
                // exception thrown while opening the drive (a network share's root is no drive)
                // or reading DriveType, falls back to DISK.
                switch (info.DriveType.ToString())
                {
                    case "Unknown":
                        etype = EDiskType.DISK;
                        break;
                    case "NoRootDirectory":
                        etype = EDiskType.DISK;
                        break;
                    case "Removable":
                        etype = EDiskType.MOVEDISK;
                        break;
                    case "Fixed":
                        etype = EDiskType.DISK;
                        break;
                    case "Network":
                        etype = EDiskType.DISK;
                        break;
                    case "CDRom":
                        etype = EDiskType.DISK;
                        break;
                }
            }
            catch
            {
                etype = EDiskType.DISK;
            }
            return etype;
        }
        #endregion

        /// <summary>
        /// Set and read by callers; this class attaches no behaviour to it.
        /// </summary>
        private string _actionMsg = null;
        public string ActionMsg
        {
            get
            {
                return _actionMsg;
            }
            set
            {
                _actionMsg = value;
            }
        }
    }
}
