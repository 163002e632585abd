using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.PersonalCenter
{
    /// <summary>
    /// The class space page: the class navigation on the left (UCNavigateTeacher) and the class
    /// pages of the server in the browser on the right; a notice covers the browser while the user
    /// has joined no class.
    /// </summary>
    public class UCClassRoom : UserControl
    {
        public UCNavigateTeacher ucNavigate;
        private WebBrowserExt webBrowser;
        private Label lblNoJionClass;

        public UCClassRoom()
        {
            webBrowser = new WebBrowserExt { Dock = DockStyle.Fill };
            lblNoJionClass = new Label
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "您还没有加入班级，请先创建班级或加入班级！",
                Visible = false
            };
            ucNavigate = new UCNavigateTeacher { Dock = DockStyle.Left };
            ucNavigate.WebBrowser1 = webBrowser;
            ucNavigate.UCClassRoom = this;
            Controls.Add(webBrowser);
            Controls.Add(lblNoJionClass);
            Controls.Add(ucNavigate);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }
            // pageType 1 opens the create page, 2 the join page (set by the schedule home page);
            // otherwise the user's classes are shown.
            int type = GlobalVariant.pageType;
            GlobalVariant.pageType = 0;
            if (type == 1 || type == 2)
            {
                ucNavigate.SetPage(type);
            }
            else
            {
                ucNavigate.InitialData();
            }
        }

        public void SetParams(object param)
        {
            if (param != null)
            {
                ucNavigate.SetParams(param);
            }
        }

        public void ShowNoJionClass()
        {
            lblNoJionClass.Visible = true;
            lblNoJionClass.BringToFront();
        }

        public void HideNoJionClass()
        {
            lblNoJionClass.Visible = false;
        }
    }
}
