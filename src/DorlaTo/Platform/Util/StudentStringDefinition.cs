using System;

namespace DorlaTo.Platform.Util
{
    /// <summary>
    /// 定义文曲星常用的字符串
    /// </summary>
    public static class StudentStringDefinition
    {
        #region [应用定义]

        /// <summary>
        /// 应用默认配置文件.
        /// </summary>
        public const string APPDEFAULTCONFIG = "myApp.config";

        /// <summary>
        /// 日志.
        /// </summary>
        public const string LOGCONFIG = "log4net.config";

        #endregion

        #region [抛出异常策略名称定义]

        /// <summary>
        /// UI层异常.
        /// </summary>
        public const string POLICYUILAYEREXCEPTION = "policyUIExcption";

        /// <summary>
        /// 线程层异常.
        /// </summary>
        public const string POLICYTHREADLAYEREXCEPTION = "policyThreadExcption";

        /// <summary>
        /// 业务层异常.
        /// </summary>
        public const string POLICYBUSSINESSLAYEREXCEPTION = "policyBussinessExcption";

        #endregion

        #region [模块名字定义]


        /// <summary>
        /// moduleAppStart.
        /// </summary>
        public const string MODULEAPPSTART = "moduleAppStart";

        /// <summary>
        /// moduleException.
        /// </summary>
        public const string MODULEEXCEPTION = "moduleException";

        /// <summary>
        /// moduleCore.
        /// </summary>
        public const string MODULECORE = "moduleCore";

        /// <summary>
        /// moduleReader.
        /// </summary>
        public const string MODULEREADER = "moduleReader";

        /// <summary>
        /// moduleShelf.
        /// </summary>
        public const string MODULESHELF = "moduleShelf";

        /// <summary>
        /// moduleBrowser.
        /// </summary>
        public const string MODULEBROWSER = "moduleBrowser";

        /// <summary>
        /// moduleWeiKeTang.
        /// </summary>
        public const string MODULEWEIKETANG = "moduleWeiKeTang";

        /// <summary>
        /// MODULESXMOVE.
        /// </summary>
        public const string MODULESXMOVE = "moduleSXMove";

        /// <summary>
        /// MODULDONEHOMEWORK.
        /// </summary>
        public const string MODULDONEHOMEWORK = "moduleDoneHomeWork";

        /// <summary>
        /// MODULEERRORQUESTION.
        /// </summary>
        public const string MODULEERRORQUESTION = "moduleErrorQuestion";

        /// <summary>
        /// MODULESCORE.
        /// </summary>
        public const string MODULESCORE = "moduleScore";

        /// <summary>
        /// MODULETESTPAGE.
        /// </summary>
        public const string MODULETESTPAGE = "moduleTestPage";

        /// <summary>
        /// MODULEHOMEWORK.
        /// </summary>
        public const string MODULEHOMEWORK = "moduleHomework";

        /// <summary>
        /// MODULEHOMEWORKATTACH.
        /// </summary>
        public const string MODULEHOMEWORKATTACH = "moduleHomeworkattach";

        /// <summary>
        /// MODULEHOMEPAGE.
        /// </summary>
        public const string MODULEHOMEPAGE = "modulehomepage";

        /// <summary>
        /// 学习方案.
        /// </summary>
        public const string MODULESCHEDULE = "moduleSchedule";

        /// <summary>
        /// Index
        /// </summary>
        public const string MODULENEWINDEXPAGE = "moduleNewIndexPage";


        /// <summary>
        /// MODULESHOP.
        /// </summary>
        public const string MODULESHOP = "moduleShop";

        /// <summary>
        /// MODULESHOPBOOKDETAIL.
        /// </summary>
        public const string MODULESHOPBOOKDETAIL = "moduleShopBookDetail";

        /// <summary>
        /// MODULETOOLS.
        /// </summary>
        public const string MODULETOOLS = "moduleTools";

        /// <summary>
        /// MODULEPERSONAL.
        /// </summary>
        public const string MODULEPERSONAL = "modulePersonal";

        /// <summary>
        /// MODULECLASSSPACE.
        /// </summary>
        public const string MODULECLASSSPACE = "moduleClassSpace";

        /// <summary>
        /// MODULECLASSROOM.
        /// </summary>
        public const string MODULECLASSROOM = "moduleClassRoom";

        /// <summary>
        /// MODULEMBPACK.
        /// </summary>
        public const string MODULEMBPACK = "moduleMbPack";

        /// <summary>
        /// MODULEXTZ.
        /// </summary>
        public const string MODULEXTZ = "moduleOpenXtz";
        /// <summary>
        /// MODULEAssigningHw.
        /// </summary>
        public const string MODULEAssigningHw = "moduleAssigningHw";

        /// <summary>
        /// 传输服务.
        /// </summary>
        public const string MODULETRANSFERTASK = "moduleTransferTask";

        /// <summary>
        /// 传输浮标.
        /// </summary>
        public const string MODULETRANSFERFLOAT = "moduleTransferFloat";

        /// <summary>
        /// 资料档案.
        /// </summary>
        public const string MODULEARCHIVE = "modulearchive";

        /// <summary>
        /// 通知.
        /// </summary>
        public const string MODULENOTICE = "modulenotice";

        /// <summary>
        /// 课件列表
        /// </summary>
        public const string MODULECOURSEWARELIST = "moduleCoursewareList";

        /// <summary>
        /// 教学模块
        /// </summary>
        public const string MODULETEACH = "moduleTeach";
        /// <summary>
        /// 课件上课
        /// </summary>
        public const string MODULECOURSEWARE = "moduleCourseware";

        /// <summary>
        /// 本地教学资源
        /// </summary>
        public const string MODULELOCALTEACH = "moduleLocalTeach";

        /// <summary>
        /// 启动完成后的桌面
        /// </summary>
        public const string MODULESCDJGDESKTOP = "moduleScdjgDesktop";

        /// <summary>
        /// 名师微课制作主页
        /// </summary>
        public const string MODULEMBMAKERHOMEPAGE = "moduleMBMakerHomepage";

        #region [组织机构管理员功能]

        /// <summary>
		/// moduleOrgManHomepage
		/// </summary>
		public const string MODULEORGMANHOMEPAGE = "moduleOrgManHomepage";
        /// <summary>
        /// moduleOrgManAccountManage
        /// </summary>
        public const string MODULEORGMANACCOUNTMANAGE = "moduleOrgManAccountManage";
        /// <summary>
        /// moduleOrgManResourceManage
        /// </summary>
        public const string MODULEORGMANRESOURCEMANAGE = "moduleOrgManResourceManage";
        /// <summary>
        /// moduleOrgManStatisticalReturns
        /// </summary>
        public const string MODULEORGMANSTATISTICALRETURNS = "moduleOrgManStatisticalReturns";
        /// <summary>
        /// moduleOrgManMessageCenter
        /// </summary>
        public const string MODULEORGMANMESSAGECENTER = "moduleOrgManMessageCenter";
        /// <summary>
        /// moduleOrgManPersonalCenter
        /// </summary>
        public const string MODULEORGMANPERSONALCENTER = "moduleOrgManPersonalCenter";
        #endregion

        /// <summary>
        /// 课件首页
        /// </summary>
        public const string MODULECOURSEFIRST = "moduleCousewareFirst";

        /// <summary>
        /// 知识图谱
        /// </summary>
        public const string MODULEKONWLEDGE = "moduleKnowledge";

        /// <summary>
        /// 内嵌浏览器全屏
        /// </summary>
        public const string BROWSERFULL = "BrowserFull";

        #region [模块资源]

        /// <summary>
        /// app资源.
        /// </summary>
        public const string MODULEAPPRESOURCE = "moduleAppresource";

        #endregion

        #endregion

        #region [显示界面]

        /// <summary>
        /// 主界面.
        /// </summary>
        public const string VIEWFRMMAIN = "viewFrmMain";

        /// <summary>
        /// 登陆界面.
        /// </summary>
        public const string VIEWFRMLOGIN = "viewFrmLogin";

        #endregion

        #region [业务表名]

        /// <summary>
        /// app_announcement.<![CDATA[公告的表名.]]>
        /// </summary>
        public const string T_APP_ANNOUNCEMENT = "app_announcement";

        /// <summary>
        ///  <![CDATA[Get app_answer.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[app_answer.]]>
        /// </value>
        public const string T_APP_ANSWER = "app_answer";

        /// <summary>
        ///  <![CDATA[Get app_question.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[app_question.]]>
        /// </value>
        public const string T_APP_QUESTION = "app_question";

        /// <summary>
        ///  <![CDATA[Get app_user.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[app_user.]]>
        /// </value>
        public const string T_APP_USER = "app_user";

        /// <summary>
        ///  <![CDATA[Get book_mark.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[book_mark.]]>
        /// </value>
        public const string T_BOOK_MARK = "book_mark";

        /// <summary>
        ///  <![CDATA[Get commdity_book_chapter.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[commdity_book_chapter.]]>
        /// </value>
        public const string T_COMMDITY_BOOK_CHAPTER = "commdity_book_chapter";

        /// <summary>
        ///  <![CDATA[Get commidity.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[commidity.]]>
        /// </value>
        public const string T_COMMIDITY = "commidity";

        /// <summary>
        ///  <![CDATA[Get commidity_book.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[commidity_book.]]>
        /// </value>
        public const string T_COMMIDITY_BOOK = "commidity_book";

        /// <summary>
        ///  <![CDATA[Get commidity_res_treasure.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[commidity_res_treasure.]]>
        /// </value>
        public const string T_COMMIDITY_RES_TREASURE = "commidity_res_treasure";

        /// <summary>
        ///  <![CDATA[Get rel_ann_org.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[rel_ann_org.]]>
        /// </value>
        public const string T_REL_ANN_ORG = "rel_ann_org";

        /// <summary>
        ///  <![CDATA[Get rel_schedule_resource_user.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[rel_schedule_resource_user.]]>
        /// </value>
        public const string T_REL_SCHEDULE_RESOURCE_USER = "rel_schedule_resource_user";

        /// <summary>
        ///  <![CDATA[Get rel_user_commidity.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[rel_user_commidity.]]>
        /// </value>
        public const string T_REL_USER_COMMIDITY = "rel_user_commidity";

        /// <summary>
        ///  <![CDATA[Get resource.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[resource.]]>
        /// </value>
        public const string T_RESOURCE = "resource";

        /// <summary>
        ///  <![CDATA[Get schedule_course.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[schedule_course.]]>
        /// </value>
        public const string T_SCHEDULE_COURSE = "schedule_course";

        /// <summary>
        ///  <![CDATA[Get sys_dic.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[sys_dic.]]>
        /// </value>
        public const string T_SYS_DIC = "sys_dic";

        /// <summary>
        ///  <![CDATA[Get sys_organization.]]>
        /// </summary>
        /// <value>
        ///  <![CDATA[sys_organization.]]>
        /// </value>
        public const string T_SYS_ORGANIZATION = "sys_organization";


        #endregion

        #region [服务定义]

        /// <summary>
		/// serviceMainView.
		/// </summary>
		public const string SERVICEMAINVIEW = "serviceMainView";

        /// <summary>
        /// NoticeManager.
        /// </summary>
        public const string NOTICEMANAGER = "NoticeManager";

        /// <summary>
        /// 传输帮助类.
        /// </summary>
        public const string TRANSFERHELPER = "TransferHelper";

        /// <summary>
        /// Ftp数据层对象.
        /// </summary>
        public const string FTPDAO = "FtpDao";

        /// <summary>
        /// 数据同步任务.
        /// </summary>
        public const string BOOKTASKMANAGER = "BookTaskManager";

        /// <summary>
        /// 资源同步.
        /// </summary>
        public const string RESOURCETASKMANAGER = "ResourceTaskManager";

        /// <summary>
        /// WeatherTask
        /// </summary>
        public const string WEATHERTASKMANAGER = "WeatherTask";

        /// <summary>
        /// NoticeTask.
        /// </summary>
        public const string NOTICETASKMANAGER = "noticetask";

        /// <summary>
        /// UserActionService.
        /// </summary>
        public const string USERACTIONSERVICE = "UserActionService";

        /// <summary>
        /// AppProductService.
        /// </summary>
        public const string APPPRODUCTSERVICE = "AppProductService";

        /// <summary>
        /// ServiceInterface.
        /// </summary>
        public const string SERVERICEINTERFACE = "ServiceInterface";

        #endregion
    }
}
