/*
 * Shows a dialog whose embedded browser loads a class-creation page, and the page calls back into
 * C# through ScriptManager1. When the page reports a new class, the form raises ClassJoinEvent
 * with the class name and number, records a user action and closes. The script object can also ask
 * the main view to activate the schedule module.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using System.Runtime.InteropServices;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.IUserAtionRec;
using Unity;

namespace DorlaTo.PersonalCenter.View
{
    [ComVisible(true)]
    public partial class FrmCreateClass : FrmBaseBigMsgDlg
    {
        private IUserActionService _IUserActionService { get; set; }

        public FrmCreateClass(IUserActionService IUserActionService)
        {
            InitializeComponent();
            _IUserActionService = IUserActionService;
            // The page reaches this object as window.external, which needs the ComVisible
            // attribute on ScriptManager1.
            this.webBrowser1.ObjectForScripting = new ScriptManager1(this);
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted); 
        }
         void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // This runs after every completed document load, including frame loads.
            this.webBrowser1.ScrollBarsEnabled = false;
        }
        private void FrmCreateClass_Load(object sender, EventArgs e)
        {
            // The changing tick count gives each load a distinct URL, so the browser does not
            // reuse a cached copy of the page.
            string actionUrl = "class/getOrgName.do?paramNewpage=" + DateTime.Now.Ticks;
            // The relative action is joined to the base URI as plain text, so the base must end
            // with a slash.
            string urlAdress = string.Format("{0}{1}", DorlaTo.Platform.Core.App.WebClient.ValtetroUri.ToString(), actionUrl);

            this.webBrowser1.Navigate(urlAdress, null);
            _IUserActionService.AddUserActionTime("classSpace_CreateClass");
        }

        /// <summary>
        /// 创建班级后的跳转函数
        /// </summary>
        public void AddClass(string class_name, string class_num)
        {
            // Subscribers are notified before the dialog closes, and the form itself is passed as
            // the event data's sender.
            this.OnClassJoin(class_name, class_num, this);
            _IUserActionService.AddUserActionTime("classSpace_ShowClass");
            this.Close();
        }


        #region 加入班级事件

        /// <summary>
        /// 加入班级订阅事件
        /// </summary>
        public event EventHandler<ClassComboBoxItemEventArg> ClassJoinEvent;


        /// <summary>
        /// 当加入班级完成后,用于通知订阅者
        /// </summary>
        protected virtual void OnClassJoin(string classname, string classnum, object sender)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (ClassJoinEvent != null)
            {
                ClassJoinEvent(this, new ClassComboBoxItemEventArg(classname, classnum, sender));
            }
        }

        #endregion 加入班级事件
    }

    /// <summary>
    /// 脚本管理器，用于处理html页面发出的jscript调用
    /// </summary>
    [ComVisible(true)]
    public class ScriptManager1
    {
        private FrmCreateClass _FrmCreateClass;

        public ScriptManager1(FrmCreateClass frmCreateClass)
        {
            this._FrmCreateClass = frmCreateClass;
        }

        public void AddClass(string class_name, string class_num)
        {
            _FrmCreateClass.AddClass(class_name, class_num);
        }

        public void GotoCourseSchedule()
        {
            string strModuleName = "moduleSchedule";
            // The main view service is resolved on every call rather than cached.
            IMainViewService view = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IMainViewService>();
            view.PerformClick(strModuleName);
        }
    }
}
