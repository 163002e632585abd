/*
 * Builds a form that fills itself with a UCClassRoom control and registers that control's
 * navigation browser in the service container under a fixed key. It passes every parameter that is
 * not an EventArgs on to the control.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Book.CustomControl;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Common.CharHelper;
using Unity;

namespace DorlaTo.PersonalCenter.View
{
    public partial class FrmClassSpace : FrmViewBase
    {
        private UCClassRoom room1;

        public FrmClassSpace()
        {
            InitializeComponent();
            RecordRegister();
            //在此处创建班级空间用户控件
            room1 = new UCClassRoom();
            room1.Dock = System.Windows.Forms.DockStyle.Fill;
            room1.Visible = true;
            this.Controls.Add(room1);

            // This runs after room1 is created, so resolving "PersonalWebBrowser" yields this
            // form's embedded browser.
            this.ServiceContainer.RegisterInstance<WebBrowserExt>("PersonalWebBrowser", room1.ucNavigate.WebBrowser1);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DebugHelper.PerformanceCounter("性能测试-显示班级管理窗体结束");
        }

        public override void SetParams(object param)
        {
            // EventArgs parameters are ignored, while any other object, including null, goes to
            // room1.
            if (param is EventArgs)
            {
                return;
            }
            else
            {
                room1.SetParams(param);

            }
        }
        private void RecordRegister()
        {
            ButtonExtension.FormLifeRecord(this, "FrmClassSpace");
        }
    }
}
