namespace DorlaTo.Model
{
    /// <summary>
    /// 记录数据类型
    /// </summary>
    /// <remarks>
    /// 记录用户操作数据文件结构，包括：
    /// ●用户量统计：记录个人用战数量
    /// ●产品活跃度：记录个功能模块操作率
    /// ●记录操作模块
    /// </remarks>
    public class UserActionModel
    {
        /// <summary>
        /// 初始化 - 键信息，发生操作时间，功能ID
        /// </summary>
        /// <param name="_key">键信息</param>
        /// <param name="actTime">发生操作时间</param>
        /// <param name="actId">功能ID</param>
        /// <param name="_value">值信息</param>
        public UserActionModel(string _key, string actTime, string actId, System.Collections.Generic.Dictionary<string, string> _value)
        {
            // The arguments are stored as given, with no null check.
            this.Key = _key;
            // The dictionary reference itself is kept, so later changes the caller makes to it
            // show up in this record.
            this.Value = _value;
            // ActTime is plain text and its format is not checked here.
            this.ActTime = actTime;
            this.ActId = actId;
        }

        /// <summary>
        /// 键信息
        /// </summary>
        public string Key { set; get; }

        /// <summary>
        /// 发生时间
        /// </summary>
        public string ActTime { set; get; }

        /// <summary>
        /// 操作功能ID
        /// </summary>
        public string ActId { set; get; }

        /// <summary>
        /// 值信息
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Value{ set; get; }


    }


    /// <summary>
    /// 功能模块、菜单按钮等UI ID
    /// SM_功能模块_功能_动作名称
    /// formlife_LoginAccount
    /// SM----系统产品令
    /// 功能模块----FrmLogin
    /// 功能----Btn,Form,Menu,panel,
    /// 动作名称----登录
    /// </summary>
    public class UserActionKeyString
    {
        #region 课堂空间功能
        /// <summary>
        ///  加入班级
        /// </summary>
        public const string classSpace_JoinClass = "classSpace_JoinClass";
        /// <summary>
        /// 创建班级
        /// </summary>
        public const string classSpace_CreateClass = "classSpace_CreateClass";
        /// <summary>
        /// 点击班级切换按钮
        /// </summary>
        public const string classSpace_ShowClass = "classSpace_ShowClass";
        /// <summary>
        /// 查看班级讨论
        /// </summary>
        public const string classSpace_ClassSharing = "classSpace_ClassSharing";
        /// <summary>
        /// 查看问答
        /// </summary>
        public const string classSpace_ClassQA = "classSpace_ClassQA";
        /// <summary>
        ///  查看班级公告
        /// </summary>
        public const string classSpace_ClassAnn = "classSpace_ClassAnn";
        /// <summary>
        /// 我的评论
        /// </summary>
        public const string classSpace_myA = "classSpace_myA";
        /// <summary>
        /// 我的讨论
        /// </summary>
        public const string classSpace_myQ = "classSpace_myQ";
        /// <summary>
        /// 班级动态
        /// </summary>
        public const string classSpace_classDynamic = "classSpace_classDynamic";
        /// <summary>
        /// 发布资源
        /// </summary>
        public const string classSpace_classResShare = "classSpace_ResShare";
        /// <summary>
        /// 班级空间
        /// </summary>
        public const string classSpace_SchoolClass = "classSpace_SchoolClass";
        /// <summary>
        /// 消息中心
        /// </summary>
        public const string classSpace_ClassMessage = "classSpace_ClassMessage";

        #endregion

        #region 书架
        /// <summary>
        /// 备课-单击教材过度
        /// </summary>
        public const string shelf_refbeike = "shelf_refbeike";
        #endregion

        #region 读书
        /// <summary>
        /// 选择
        /// </summary>
        public const string read = "read";
        /// <summary>
        /// 选择
        /// </summary>
        public const string read_select = "read_select";
        /// <summary>
        /// 绘图
        /// </summary>
        public const string read_draw = "read_draw";
        /// <summary>
        /// 黑板记忆
        /// </summary>
        public const string read_markup = "read_markup";
        /// <summary>
        /// 擦除
        /// </summary>
        public const string read_erase = "read_erase";
        /// <summary>
        /// 截屏
        /// </summary>
        public const string read_screenshots = "read_screenshots";
        /// <summary>
        /// 原版单双页切换
        /// </summary>
        public const string read_single_double_pageModel = "read_single_double_pageModel";
        /// <summary>
        /// 原版单页
        /// </summary>
        public const string read_single_pageModel = "read_single_pageModel";
        /// <summary>
        /// 原版双页
        /// </summary>
        public const string read_double_pageModel = "read_double_pageModel";
        /// <summary>
        /// 自适应高宽
        /// </summary>
        public const string read_width_height_adapting = "read_width_height_adapting";
        /// <summary>
        /// 适应高度
        /// </summary>
        public const string read_height_adapting = "read_height_adapting";
        /// <summary>
        /// 适应宽度
        /// </summary>
        public const string read_width_adapting = "read_width_adapting";
        /// <summary>
        /// 全屏还原全屏
        /// </summary>
        public const string read_full_normal_screen = "read_full_normal_screen";
        /// <summary>
        /// 全屏
        /// </summary>
        public const string read_full_screen = "read_full_screen";
        /// <summary>
        /// 还原
        /// </summary>
        public const string read_normal_screen = "read_normal_screen";
        /// <summary>
        /// 防伪识别
        /// </summary>
        public const string read_pageCapture = "read_pageCapture";
        /// <summary>
        /// 右截取按钮
        /// </summary>
        public const string read_markup_screenshots = "read_markup_screenshots";
        /// <summary>
        /// 提问按钮
        /// </summary>
        public const string read_markup_question = "read_markup_question";
        /// <summary>
        /// 笔记按钮
        /// </summary>
        public const string read_markup_note = "read_markup_note";
        /// <summary>
        /// 词典按钮
        /// </summary>
        public const string read_markup_dictionary = "read_markup_dictionary";
        /// <summary>
        /// 目录
        /// </summary>
        public const string read_bar_catalog = "read_bar_catalog";
        /// <summary>
        /// 退出
        /// </summary>
        public const string read_bar_back = "read_bar_back";
        /// <summary>
        /// 菜单
        /// </summary>
        public const string read_bar_show = "read_bar_show";
        /// <summary>
        /// 书签
        /// </summary>
        public const string read_bar_bookmarks = "read_bar_bookmarks";
        /// <summary>
        /// 存档
        /// </summary>
        public const string read_bar_archives = "read_bar_archives";
        /// <summary>
        /// 笔记
        /// </summary>
        public const string read_bar_note = "read_bar_note";
        /// <summary>
        /// 提问
        /// </summary>
        public const string read_bar_questions = "read_bar_questions";
        /// <summary>
        /// 资源
        /// </summary>
        public const string read_bar_resource = "read_bar_resource";
        /// <summary>
        /// 网络资源
        /// </summary>
        public const string read_bar_netresource = "read_bar_netresource";
        #endregion

        #region 杂项
        /// <summary>
        /// 其他
        /// </summary>
        public const string other = "other";
        /// <summary>
        /// 产品化
        /// </summary>
        public const string other_logo = "other_logo";
        /// <summary>
        /// 下拉菜单
        /// </summary>
        public const string other_drop_downMenu = "other_drop_downMenu";
        /// <summary>
        /// 换肤
        /// </summary>
        public const string other_switchingSkin = "other_switchingSkin";
        /// <summary>
        /// 注销登录
        /// </summary>
        public const string other_logout = "other_logout";

        #endregion

        #region 窗口操作
        /// <summary>
        /// 登录窗口
        /// </summary>
        public const string FrmLogin = "FrmLogin";
        /// <summary>
        /// 系统主窗口
        /// </summary>
        public const string FrmMain = "FrmMain";
        /// <summary>
        /// 首页窗口
        /// </summary>
        public const string FrmHome = "FrmHome";
        /// <summary>
        /// 商城
        /// </summary>
        public const string FrmShop = "FrmShop";
        /// <summary>
        /// 工具箱
        /// </summary>
        public const string FrmTools = "FrmTools";
        /// <summary>
        /// 个人中心
        /// </summary>
        public const string FrmPersonal = "FrmPersonal";
        /// <summary>
        /// 班级空间
        /// </summary>
        public const string FrmClassSpace = "FrmClassSpace";
        /// <summary>
        /// 备课
        /// </summary>
        public const string FrmClassRoom = "FrmClassRoom";
        /// <summary>
        /// 课件传输
        /// </summary>
        public const string FrmTransferTask = "FrmTransferTask";
        /// <summary>
        /// 消息中心
        /// </summary>
        public const string FrmMessageCenter = "FrmNoticeCenter";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmTeach = "FrmTeach";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmFrmCourseList = "FrmFrmCourseList";
        /// <summary>
        /// 课件
        /// </summary>
        public const string FrmCourse = "FrmCourse";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmTeachOutput = "FrmTeachOutput";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmTeachProperty = "FrmTeachProperty";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmTeachRes = "FrmTeachRes";
        /// <summary>
        /// 备课网络资源界面
        /// </summary>
        public const string FrmTeachNetworkRes = "FrmTeachNetworkRes";
        /// <summary>
        /// 备课界面 - 学科工具
        /// </summary>
        public const string FrmTeachLearningTool = "FrmTeachLearningTool";
        /// <summary>
        /// 备课界面 - 小黑板
        /// </summary>
        public const string FrmTeachBlackBoard = "FrmTeachBlackBoard";
        /// <summary>
        /// 备课界面
        /// </summary>
        public const string FrmTeachScale = "FrmTeachScale";
        /// <summary>
        /// 备课界面 - 绘图工具
        /// </summary>
        public const string FrmTeachDrawTool = "FrmTeachDrawTool";
        /// <summary>
        /// 备课界面 - 绘图工具导出导入
        /// </summary>
        public const string FrmTeachDrawToolExportImport = "FrmTeachDrawToolExportImport";
        /// <summary>
        /// 备课界面 - 绘图工具
        /// </summary>
        public const string FrmTeachSharpTools = "FrmTeachSharpTools";
        /// <summary>
        /// 备课界面 - 绘图工具
        /// </summary>
        public const string FrmTeachSymbolTools = "FrmTeachSymbolTools";
        /// <summary>
        /// 读书
        /// </summary>
        public const string FrmReader = "FrmReadeView";
        /// <summary>
        /// The recorded value is "FrmLearningArchives", not the constant name. Anything that reads
        /// the logged keys must match on this value. Because these are const fields, their values
        /// are compiled into every assembly that uses them, so changing a value means rebuilding
        /// all of those assemblies.
        /// </summary>
        public const string FrmReaderArchive = "FrmLearningArchives";
        /// <summary>
        /// 书架
        /// </summary>
        public const string FrmBookshelf = "FrmBookshelf";
        /// <summary>
        /// 作业 
        /// </summary>
        public const string FrmHomework = "FrmHomework";
        #endregion
 
        #region 按钮控件功能
        
        #region 登录界面
        /// <summary>
        /// 登录界面-登录
        /// </summary>
        public const string btnLoginEnable = "btnLoginEnable";
        /// <summary>
        /// 登录界面-取消登录
        /// </summary>
        public const string btnLoginCancel = "btnLoginCancel";
        #endregion

        #region 主界面按钮
        /// <summary>
        /// 首页
        /// </summary>
        public const string btnForm2SheZhi = "btnForm2SheZhi";
        /// <summary>
        /// 班级
        /// </summary>
        public const string btnForm2PiFu = "btnForm2PiFu";
        /// <summary>
        /// 资源
        /// </summary>
        public const string btnForm2CeShi = "btnForm2CeShi";
        /// <summary>
        /// 作业
        /// </summary>
        public const string btnForm2MoKuai = "btnForm2MoKuai";
        /// <summary>
        /// 系统标识 - LOGO
        /// </summary>
        public const string btnForm2Logo = "btnForm2Logo";
        /// <summary>
        /// 关闭 - 系统
        /// </summary>
        public const string btnForm2Close = "btnForm2Close";
        /// <summary>
        /// 链接 - 个人中心
        /// </summary>
        public const string btnForm2Connection = "btnForm2Connection";
        /// <summary>
        /// 消息 - 班级空间
        /// </summary>
        public const string btnForm2Message = "btnForm2Message";
        /// <summary>
        /// 下载 - 任务管理
        /// </summary>
        public const string btnForm2XiaZai = "btnForm2XiaZai";
        /// <summary>
        /// 配置 - 系统
        /// </summary>
        public const string btnForm2Setup = "btnForm2Setup";
        /// <summary>
        /// 系统配置
        /// </summary>
        public const string btnForm2SetupSystemConfig = "btnForm2SetupSystemConfig";
        /// <summary>
        /// 配置界面 - 关闭
        /// </summary>
        public const string btnForm2SetupClose = "btnForm2SetupClose";

        #endregion
        
        #region 快捷菜单
        /// <summary>
        /// 首页
        /// </summary>
        public const string btnModuleContextShouYe = "btnModuleContextShouYe";
        /// <summary>
        /// 学知识
        /// </summary>
        public const string btnModuleContextXueZhiShi = "btnModuleContextXueZhiShi";
        /// <summary>
        /// 写作业
        /// </summary>
        public const string btnModuleContextXieZuoYe = "btnModuleContextXieZuoYe";
        /// <summary>
        /// 错题本
        /// </summary>
        public const string btnModuleContextCuoTi = "btnModuleContextCuoTi";
        /// <summary>
        /// 查成绩
        /// </summary>
        public const string btnModuleContextChengJi = "btnModuleContextChengJi";
        /// <summary>
        /// 精科堂
        /// </summary>
        public const string btnModuleContextJingKeTan = "btnModuleContextJingKeTan";
        /// <summary>
        /// 备课
        /// </summary>
        public const string btnModuleContextZenmeVex = "btnModuleContextZenmeVex";
        /// <summary>
        /// 授课
        /// </summary>
        public const string btnModuleContextShouKe = "btnModuleContextShouKe";
        /// <summary>
        /// 教学资源
        /// </summary>
        public const string btnModuleContextJiaoXueZiYuan = "btnModuleContextJiaoXueZiYuan";
        /// <summary>
        /// 班级空间
        /// </summary>
        public const string btnModuleContextBanJiKongJian = "btnModuleContextBanJiKongJian";
        /// <summary>
        /// 作业管理
        /// </summary>
        public const string btnModuleContextZuoYeGuanLi = "btnModuleContextZuoYeGuanLi";
        /// <summary>
        /// 书城
        /// </summary>
        public const string btnModuleContextYouKeShuCheng = "btnModuleContextYouKeShuCheng";
        /// <summary>
        /// 我的账户
        /// </summary>
        public const string btnModuleContextWoDeZhangHu = "btnModuleContextWoDeZhangHu";
        /// <summary>
        /// 消息中心
        /// </summary>
        public const string btnModuleContextXiaoXiZhongXin = "btnModuleContextXiaoXiZhongXin";
        /// <summary>
        /// 功能设置
        /// </summary>
        public const string btnModuleContextGongJuXiang = "btnModuleContextGongJuXiang";
        /// <summary>
        /// 资源下载
        /// </summary>
        public const string btnModuleContextXiaZai = "btnModuleContextXiaZai";
        /// <summary>
        /// 系统设置 - 退出
        /// </summary>
        public const string btnModuleContextTuiChu = "btnModuleContextTuiChu";
        /// <summary>
        /// 系统设置
        /// </summary>
        public const string ctxSetupContextSheZhi = "ctxSetupContextSheZhi";
        /// <summary>
        /// 帮助
        /// </summary>
        public const string ctxSetupContextBangZhu = "ctxSetupContextBangZhu";
        /// <summary>
        /// 反馈
        /// </summary>
        public const string ctxSetupContextFanKui = "ctxSetupContextFanKui";
        /// <summary>
        /// 快捷键
        /// </summary>
        public const string ctxSetupContextAccelerator = "ctxSetupContextAccelerator";
        /// <summary>
        /// 关于
        /// </summary>
        public const string ctxSetupContextGuanYu = "ctxSetupContextGuanYu";
        /// <summary>
        /// 主销
        /// </summary>
        public const string ctxSetupContextZhuXiao = "ctxSetupContextZhuXiao";
        /// <summary>
        /// 更新
        /// </summary>
        public const string ctxSetupContextUpdate = "ctxSetupContextUpdate";

        #endregion

        #region 715版块快捷键
        /// <summary>
        /// 715 账户
        /// </summary>
        public const string btnAccount715 = "btnAccount715";
        /// <summary>
        /// 715 下载
        /// </summary>
        public const string btnDownload715 = "btnDownload715";
        /// <summary>
        /// 715 消息
        /// </summary>
        public const string btnMessage715 = "btnMessage715";
        /// <summary>
        /// 715 工具
        /// </summary>
        public const string btnTool715 = "btnTool715";
        /// <summary>
        /// 715 书架
        /// </summary>
        public const string btnBookSelf715 = "btnBookSelf715";
        /// <summary>
        /// 715 商店
        /// </summary>
        public const string btnShop715 = "btnShop715";
        /// <summary>
        /// 715 课件
        /// </summary>
        public const string btnCourseware715 = "btnCourseware715";
        /// <summary>
        /// 715 作业
        /// </summary>
        public const string btnHomework715 = "btnHomework715";
        /// <summary>
        /// 715 班级
        /// </summary>
        public const string btnClass715 = "btnClass715";
        #endregion
        
        #region 备课 
        /// <summary>
        /// 新建
        /// </summary>
        public const string btnZenmeVexXinJian = "btnZenmeVexXinJian";
        /// <summary>
        /// 打开
        /// </summary>
        public const string btnZenmeVexDaKai = "btnZenmeVexDaKai";
        /// <summary>
        /// 保存
        /// </summary>
        public const string btnZenmeVexBaoCun = "btnZenmeVexBaoCun";
        /// <summary>
        /// 撤销
        /// </summary>
        public const string btnZenmeVexCheXiao = "btnZenmeVexCheXiao";
        /// <summary>
        /// 回退
        /// </summary>
        public const string btnZenmeVexHuiTui = "btnZenmeVexHuiTui";
        /// <summary>
        /// 设置
        /// </summary>
        public const string btnZenmeVexSetting = "btnZenmeVexSetting";
        /// <summary>
        /// 自定义
        /// </summary>
        public const string btnZenmeVexCustom = "btnZenmeVexCustom";
        /// <summary>
        /// 教材
        /// </summary>
        public const string btnZenmeVexBook = "btnZenmeVexBook";
        /// <summary>
        /// 资源中心
        /// </summary>
        public const string btnZenmeVexResCenter = "btnZenmeVexResCenter";
        /// <summary>
        /// 网络资源
        /// </summary>
        public const string btnZenmeVexNetResource = "btnZenmeVexNetResource";
        /// <summary>
        /// 文本
        /// </summary>
        public const string btnZenmeVexText = "btnZenmeVexText";
        /// <summary>
        /// 精华资料
        /// </summary>
        public const string btnZenmeVexJhzt = "btnZenmeVexJhzt";

        /// <summary>
        /// 文件
        /// </summary>
        public const string btnZenmeVexFile = "btnZenmeVexFile";
        /// <summary>
        /// 物品
        /// </summary>
        public const string btnZenmeVexObject = "btnZenmeVexObject";
        /// <summary>
        /// 挂件
        /// </summary>
        public const string btnZenmeVexWidget = "btnZenmeVexWidget";
        /// <summary>
        /// 科目
        /// </summary>
        public const string btnZenmeVexSubject = "btnZenmeVexSubject";
        /// <summary>
        /// 题库
        /// </summary>
        public const string btnZenmeVexQuestion = "btnZenmeVexQuestion";
        /// <summary>
        /// 课件
        /// </summary>
        public const string btnZenmeVexCourseware = "btnZenmeVexCourseware";
        
        /// <summary>
        /// Word文档
        /// </summary>
        public const string btnZenmeVexWord = "btnZenmeVexWord";
        /// <summary>
        /// PPT
        /// </summary>
        public const string btnZenmeVexPowerpoint = "btnZenmeVexPowerpoint";
        /// <summary>
        /// Excel表格
        /// </summary>
        public const string btnZenmeVexExcel = "btnZenmeVexExcel";
        /// <summary>
        /// PDF文件
        /// </summary>
        public const string btnZenmeVexPdf = "btnZenmeVexPdf";
        /// <summary>
        /// 图片
        /// </summary>
        public const string btnZenmeVexPicture = "btnZenmeVexPicture";
        /// <summary>
        /// 声音
        /// </summary>
        public const string btnZenmeVexAudio = "btnZenmeVexAudio";
        /// <summary>
        /// 视频
        /// </summary>
        public const string btnZenmeVexVideo = "btnZenmeVexVideo";
        /// <summary>
        /// Flash特效
        /// </summary>
        public const string btnZenmeVexSwf = "btnZenmeVexSwf";
        /// <summary>
        /// 批注
        /// </summary>
        public const string btnZenmeVexComment = "btnZenmeVexComment";
                /// <summary>
        /// 表格
        /// </summary>
        public const string btnZenmeVexTable = "btnZenmeVexTable";
        /// <summary>
        /// 绘图
        /// </summary>
        public const string btnZenmeVexShape = "btnZenmeVexShape";
        /// <summary>
        /// 符号
        /// </summary>
        public const string btnZenmeVexSymbol = "btnZenmeVexSymbol";
  
        #endregion

        #region 备课 - 页面导航区
        /// <summary>
        /// 首页
        /// </summary>
        public const string btnTeachNavigateNewPage = "btnTeachNavigateNewPage";
        /// <summary>
        /// 预习
        /// </summary>
        public const string btnTeachNavigatePageStyle = "btnTeachNavigatePageStyle";
        /// <summary>
        /// 首页
        /// </summary>
        public const string btnTeachNavigatePreviewEnter = "btnTeachNavigatePreviewEnter";
        /// <summary>
        /// 授课
        /// </summary>
        public const string btnTeachNavigateZoom = "btnTeachNavigateZoom";
        /// <summary>
        /// 授课
        /// </summary>
        public const string btnCourseNavigateCancel = "btnCourseNavigateCancel";
        /// <summary>
        /// 建课
        /// </summary>
        public const string btnCourseNavigateSelect = "btnCourseNavigateSelect";
        /// <summary>
        /// 教学资源
        /// </summary>
        public const string btnCourseNavigatePaint = "btnCourseNavigatePaint";
        /// <summary>
        /// 课程回顾
        /// </summary>
        public const string btnCourseNavigateRubber = "btnCourseNavigateRubber";
        /// <summary>
        /// 授课
        /// </summary>
        public const string btnCourseNavigateClassRoom = "btnCourseNavigateClassRoom";
        /// <summary>
        /// 建课
        /// </summary>
        public const string btnCourseNavigateHome = "btnCourseNavigateHome";
        /// <summary>
        /// 教学资源
        /// </summary>
        public const string btnCourseNavigateBackBoard = "btnCourseNavigateBackBoard";
        #endregion

        #region 页切换条
        /// <summary>
        /// 页面左移
        /// </summary>
        public const string btnPagerLeft = "btnPagerLeft";
        /// <summary>
        /// 页面右移
        /// </summary>
        public const string btnPagerRight = "btnPagerRight";
        /// <summary>
        /// 页面跳转
        /// </summary>
        public const string btnPagerCombox = "btnPagerCombox";
        /// <summary>
        /// 页面预览图
        /// </summary>
        public const string btnPagerThumbs = "btnPagerThumbs";
        /// <summary>
        /// 左进度条定位
        /// </summary>
        public const string btnFlowNodeLeft = "btnFlowNodeLeft";
        /// <summary>
        /// 右进度条定位
        /// </summary>
        public const string btnFlowNodeRight = "btnFlowNodeRight";
        /// <summary>
        /// 左课件移动
        /// </summary>
        public const string btnCourseLeft = "btnCourseLeft";
        /// <summary>
        /// 右课件移动
        /// </summary>
        public const string btnCourseRight = "btnCourseRight";
        #endregion

        #region 备课 - 页面操作区域
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnPageRightContextPaste = "btnPageRightContextPaste";

        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextTop = "btnObjectRightContextTop";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextUp = "btnObjectRightContextUp";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextDown = "btnObjectRightContextDown";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextBottom = "btnObjectRightContextBottom";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextCut = "btnObjectRightContextCut";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextCopy = "btnObjectRightContextCopy";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextDelete = "btnObjectRightContextDelete";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextPaste = "btnObjectRightContextPaste";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextSelect = "btnObjectRightContextSelect";
        /// <summary>
        /// 右键菜单
        /// </summary>
        public const string btnObjectRightContextProperty = "btnObjectRightContextProperty";
        #endregion       
        
        #region 快捷键说明

        /// <summary>
        /// 键盘上下左右移动键
        /// </summary>
        public const string KeyDownTeach = "KeyDownTeach";
        /// <summary>
        /// 备课资源点击 - 数学 - 符号
        /// </summary>
        public const string learn_Math_symbol = "learn_Mathsymbol_";
        /// <summary>
        /// 备课资源点击 - 数学 - 公式
        /// </summary>
        public const string learn_Math_formula = "learn_Mathformula_";

        /// <summary>
        /// 备课资源点击 - 数学 - 图形集
        /// </summary>
        public const string learn_Math_graphicsampmle = "learn_Math_graphicsampmle_";
        /// <summary>
        /// 备课资源点击 - 数学 - 几何形体
        /// </summary>
        public const string learn_Math_geometrical = "learn_Mathgeometrical_";

        /// <summary>
        /// 备课资源点击 - 物理 - 示意
        /// </summary>
        public const string learn_Physics_mapping = "learn_Physicsmapping_";
        /// <summary>
        /// 备课资源点击 - 物理 - 实验
        /// </summary>
        public const string learn_Physics_laboratory = "learn_Physicslaboratory_";

        /// <summary>
        /// 备课资源点击 - 化学 - 示意
        /// </summary>
        public const string learn_Chemical_mapping = "learn_Chemicalmapping_";
        /// <summary>
        /// 备课资源点击 - 化学 - 实验
        /// </summary>
        public const string learn_Chemical_laboratory = "learn_Chemicallaboratory_";
       
        /// <summary>
        /// 备课资源点击 - 符号
        /// </summary>
        public const string learn_Symbol = "learn_Symbol_";
     

        /// <summary>
        /// 备课资源点击 - 汉语
        /// </summary>
        public const string learn_Chinese = "learn_ChineseSubject_";
        #endregion

        #region 菜单
        /// <summary>
        /// 课堂 - 获取书本
        /// </summary>
        public const string get_book_list = "get_book_list";
        /// <summary>
        /// 课堂 - 获取备课列表
        /// </summary>
        public const string get_course_list = "get_coursed_list";
        /// <summary>
        /// 课堂 - 上传课程
        /// </summary>
        public const string upload_course = "upload_course";
        /// <summary>
        /// 课堂 - 删除本地课程
        /// </summary>
        public const string delete_local_course = "delete_local_course";
        /// <summary>
        /// 课堂 - 删除网络课程
        /// </summary>
        public const string delete_sky_course = "delete_sky_course";
        /// <summary>
        /// 课堂 - 跳转第一页
        /// </summary>
        public const string goto_first_page = "goto_first_page";
        /// <summary>
        /// 课堂 - 修改课程名
        /// </summary>
        public const string change_course_name = "change_course_name";
        /// <summary>
        /// 课堂 - 导出课程
        /// </summary>
        public const string export_course = "export_course";
        /// <summary>
        /// 课堂 - 下载网络课程
        /// </summary>
        public const string download_sky_course = "download_sky_course";
        /// <summary>
        /// 课堂 - 导入本地课程
        /// </summary>
        public const string import_course = "import_course";
        /// <summary>
        /// 课堂 - 新建课件
        /// </summary>
        public const string new_course = "new_course";
        /// <summary>
        /// 课堂 - 工具栏 - 点击比例尺 
        /// </summary>
        public const string click_scale = "click_scale";
        /// <summary>
        /// 课堂 - 工具栏 - 点击批注 
        /// </summary>
        public const string click_annotation = "click_annotation";
        /// <summary>
        /// 课堂 - 工具栏 - 点击学科－题卡
        /// </summary>
        public const string click_questioncard = "click_questioncard";
        /// <summary>
        /// 课堂 - 工具栏 - 点击学科－功能
        /// </summary>
        public const string click_subjectfunction = "click_subjectfunction";
        /// <summary>
        /// 课堂 - 工具栏 - 点击学科－出题
        /// </summary>
        public const string click_cartoon_exercise = "click_cartoon_exercise";
        /// <summary>
        /// 课堂 - 工具栏 - 获取题卡列表
        /// </summary>
        public const string get_cartoon_list = "get_cartoon_list";
        /// <summary>
        /// 课堂 - 工具栏 - 题卡－添加
        /// </summary>
        public const string add_cartoon = "add_cartoon";
        /// <summary>
        /// 课堂 - 工具栏 - 题卡－下载
        /// </summary>
        public const string download_cartoon = "download_cartoon";
        /// <summary>
        /// 课堂 - 工具栏 - 题卡－预览
        /// </summary>
        public const string preview_cartoon = "preview_cartoon";
        /// <summary>
        /// 课堂 - 工具栏 - 题卡－内容
        /// </summary>
        public const string content_cartoon = "content_cartoon";
        /// <summary>
        /// 课堂 - 工具栏 - 题卡－修改
        /// </summary>
        public const string edit_cartoon = "edit_cartoon";
        /// <summary>
        /// 课堂 - 工具栏 - 点击小黑板 
        /// </summary>
        public const string click_blackboard = "click_blackboard";
        /// <summary>
        /// 课堂 - 工具栏 - 点击备课预览
        /// </summary>
        public const string click_teaching_preview = "click_teaching_preview";
        /// <summary>
        /// 课堂 - 工具栏 - 点击幕布
        /// </summary>
        public const string click_curtain = "click_curtain";
        /// <summary>
        /// 课堂 - 工具栏 - 点击聚光灯
        /// </summary>
        public const string click_light = "click_light";
        /// <summary>
        /// 课堂 - 工具栏 - 点击擦除
        /// </summary>
        public const string click_eraser = "click_eraser";
        /// <summary>
        /// 课堂 - 工具栏 - 点击绘图
        /// </summary>
        public const string click_draw = "click_draw";
        /// <summary>
        /// 课堂 - 工具栏 - 绘制直线
        /// </summary>
        public const string draw_line = "draw_line";
        /// <summary>
        /// 课堂 - 工具栏 - 点击选择
        /// </summary>
        public const string click_select = "click_select";
        /// <summary>
        /// 资源 - 数图表查询
        /// </summary>
        public const string check_sys_resource = "check_sys_resource";
        /// <summary>
        /// 资源 - 查询
        /// </summary>
        public const string check_keli_resource = "check_keli_resource";
        /// <summary>
        /// 资源 - 展开
        /// </summary>
        public const string resource_view = "resource_view";
        /// <summary>
        /// 资源 - 下载资源
        /// </summary>
        public const string resource_download = "resource_download";
        /// <summary>
        /// 习题 - 更多
        /// </summary>
        public const string more_question = "more_question";
        /// <summary>
        /// 习题 - 资源搜索 
        /// </summary>
        public const string check_question_resource = "check_question_resource";
        /// <summary>
        /// 习题 - 展开
        /// </summary>
        public const string question_view = "question_view";
        /// <summary>
        /// 习题 - 下载
        /// </summary>
        public const string question_download = "question_download";
        /// <summary>
        /// 资源 - 打开-资源集合
        /// </summary>
        public const string open_my_resource = "open_my_resource";
        /// <summary>
        /// 资源 - 查询-资源
        /// </summary>
        public const string query_my_resource = "query_my_resource";
        /// <summary>
        /// 资源 - 创建-资源
        /// </summary>
        public const string add_my_resource = "add_my_resource";
        /// <summary>
        /// 资源 - 创建-图标集合
        /// </summary>
        public const string add_my_icongroup = "add_my_icongroup";
        /// <summary>
        /// 资源 - 编辑-图标集合
        /// </summary>
        public const string modify_my_icongroup = "modify_my_icongroup";
        /// <summary>
        /// 资源 - 编辑-资源
        /// </summary>
        public const string modify_my_resource = "modify_my_resource";
        /// <summary>
        /// 资源 - 删除-资源
        /// </summary>
        public const string delete_my_resource = "delete_my_resource";
        /// <summary>
        /// 资源 - 上传-资源
        /// </summary>
        public const string upload_my_resource = "upload_my_resource";
        /// <summary>
        /// 资源 - 删除-多资源
        /// </summary>
        public const string delete_my_resources = "delete_my_resources";
        /// <summary>
        /// 资源 - 保存-资源
        /// </summary>
        public const string save_my_resource = "save_my_resource";
        /// <summary>
        /// 资源 - 上传-多资源
        /// </summary>
        public const string upload_my_resources = "upload_my_resources";
        /// <summary>
        /// 资源 - 切换热区-资源
        /// </summary>
        public const string changehots_my_resource = "changehots_my_resource";
        /// <summary>
        /// 资源 - 热区转资源-资源
        /// </summary>
        public const string hotzone_to_resource = "hotzone_to_resource";
        /// <summary>
        /// 资源 - 锁定热区-资源
        /// </summary>
        public const string lock_hotzone = "lock_hotzone";
        /// <summary>
        /// 资源 - 非锁定热区-资源
        /// </summary>
        public const string unlock_hotzone = "hotzone_to_resource";
        /// <summary>
        /// 资源 - 移动资源到集合
        /// </summary>
        public const string move_resource_to_icongroup = "move_resource_to_icongroup";
        /// <summary>
        /// 资源 - 解散集合
        /// </summary>
        public const string dismiss_icongroup = "dismiss_icongroup";
        /// <summary>
        /// 资源 - 删除集合
        /// </summary>
        public const string delete_icongroup = "delete_icongroup";
        /// <summary>
        /// 资源 - 打开集合
        /// </summary>
        public const string open_icongroup = "open_icongroup";
        /// <summary>
        /// 资源 - 下载资源
        /// </summary>
        public const string download_resource = "download_resource";
        /// <summary>
        /// 资源 - 修改属性
        /// </summary>
        public const string resource_change = "resource_change";

        /// <summary>
        /// 资源 - 共享资源查询
        /// </summary>
        public const string query_share_resource = "query_share_resource";
        /// <summary>
        /// 资源 - 打开共享资源-图标
        /// </summary>
        public const string check_share_resource = "check_share_resource";
        /// <summary>
        /// 资源 - 下载共享资源
        /// </summary>
        public const string download_share_resource = "download_share_resource";
        /// <summary>
        /// 查看上传下载记录
        /// </summary>
        public const string check_up_down_record = "check_up_down_record";
        /// <summary>
        /// 删除任务
        /// </summary>
        public const string delete_up_down_task = "delete_up_down_task";


        /// <summary>
        /// 资源 - 读书架 - 我的书籍
        /// </summary>
        public const string query_my_books = "query_my_books";
        /// <summary>
        /// 资源 - 读书架 - 查看书籍下载记录
        /// </summary>
        public const string check_download_record = "check_download_record";
        /// <summary>
        /// 资源 - 读书架 - 导入书籍
        /// </summary>
        public const string import_book = "import_book";
        /// <summary>
        /// 资源 - 读书架 - 删除书籍
        /// </summary>
        public const string delete_book = "delete_book";
        /// <summary>
        /// 资源 - 读书架 - 书籍阅读
        /// </summary>
        public const string open_book = "open_book";
        /// <summary>
        /// 资源 - 读书架 - 书籍查询
        /// </summary>
        public const string query_books = "query_books";
        /// <summary>
        /// 资源 - 读书架 - 书籍下载
        /// </summary>
        public const string download_book = "download_book";
        /// <summary>
        /// This key takes the same form as the other menu keys: the recorded text equals the
        /// constant name.
        /// </summary>
        public const string open_userinfo = "open_userinfo";
        #endregion

        #endregion
    }
    /// <summary>
    /// 操作内容VALUE的Key
    /// </summary>
    public class UserActionValueKeyString
    {
        #region 上传Value的Key
        /// <summary>
        /// 点击时间
        /// </summary>
        public const string CLICKTIME = "ClickTime";
        /// <summary>
        /// 登陆的帐号
        /// </summary>
        public const string LOGINACCOUNT = "LoginAccount";
        /// <summary>
        /// 窗口进入时间
        /// </summary>
        public const string FORMLIFEBEGIN = "FormLifeBegin";
       
        /// <summary>
        /// 窗口退出时间
        /// </summary>
        public const string FORMLIFEEND = "FormLifeEnd";
           
        /// <summary>
        /// 键盘按下标记
        /// </summary>
        public const string CMDKEYDOWN = "cmdKeyDown";

        #endregion
    }
}
