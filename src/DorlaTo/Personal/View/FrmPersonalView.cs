using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using Unity;

namespace DorlaTo.Personal.View
{
    /// <summary>
    /// The personal centre: the signed-in user's picture, name and account, and buttons that
    /// open the user's pages (class space, schedule) in the main window.
    /// </summary>
    public class FrmPersonalView : FrmViewBase
    {
        private PictureBox pbxUserHead;
        private Label lblUserName;
        private Label lblAccount;
        private FlowLayoutPanel pnlPages;

        public FrmPersonalView()
        {
            Text = "个人中心";
            ClientSize = new Size(480, 320);
            BackColor = Color.White;
            pbxUserHead = new PictureBox { Location = new Point(24, 40), Size = new Size(80, 80), SizeMode = PictureBoxSizeMode.Zoom };
            lblUserName = new Label { Location = new Point(120, 48), AutoSize = true, Name = "lblUserName" };
            lblAccount = new Label { Location = new Point(120, 80), AutoSize = true, Name = "lblAccount" };
            pnlPages = new FlowLayoutPanel { Location = new Point(24, 140), Size = new Size(430, 120) };
            AddPage("班级空间", "moduleClassSpace");
            AddPage("课程表", "moduleSchedule");
            Controls.Add(pbxUserHead);
            Controls.Add(lblUserName);
            Controls.Add(lblAccount);
            Controls.Add(pnlPages);
        }

        private void AddPage(string text, string moduleName)
        {
            Button btn = new Button { Text = text, Tag = moduleName, Size = new Size(120, 32) };
            btn.Click += btnPage_Click;
            pnlPages.Controls.Add(btn);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var user = GlobalVariant.Instance.User;
            if (user != null)
            {
                pbxUserHead.Image = user.Image;
                lblUserName.Text = user.name;
                lblAccount.Text = user.account;
            }
        }

        /// <summary>
        /// Opens the page in the main window by its module name, as the class space's user
        /// picture opens this centre.
        /// </summary>
        private void btnPage_Click(object sender, EventArgs e)
        {
            string moduleName = (string)((Control)sender).Tag;
            IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            mainViewService.PerformClick(moduleName);
        }
    }
}
