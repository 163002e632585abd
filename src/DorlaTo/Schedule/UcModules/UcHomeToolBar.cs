/*
 * Builds the home page's side toolbar in code: a picture, a name label and a top-down column of
 * buttons, one per module name. A click resolves IMainViewService through the service locator's
 * Unity container and asks it to perform the click for that button's module name. The picture and
 * name are filled from the global user when the control loads and again on RefreshHead.
 * RemoveTestpaper finds the test paper button by the Name that AddButton gave it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.ICore;
using Unity;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The side toolbar of the home page: the user's picture and name, and buttons that open the
    /// modules by name in the main window.
    /// </summary>
    public class UcHomeToolBar : UserControl
    {
        private readonly PictureBox pbxHead;
        private readonly Label lblName;
        private readonly FlowLayoutPanel pnlButtons;

        public UcHomeToolBar()
        {
            pbxHead = new PictureBox { Size = new Size(64, 64), Location = new Point(50, 16), SizeMode = PictureBoxSizeMode.Zoom };
            lblName = new Label { AutoSize = false, Size = new Size(160, 20), Location = new Point(3, 84), TextAlign = ContentAlignment.MiddleCenter };
            pnlButtons = new FlowLayoutPanel { Location = new Point(3, 112), Size = new Size(160, 400), FlowDirection = FlowDirection.TopDown };
            AddButton("书架", "moduleShelf");
            AddButton("班级空间", "moduleClassSpace");
            AddButton("作业", "moduleHomework");
            AddButton("试卷", "moduleTestPage");
            AddButton("个人中心", "modulePersonal");
            Controls.Add(pbxHead);
            Controls.Add(lblName);
            Controls.Add(pnlButtons);
        }

        private void AddButton(string text, string moduleName)
        {
            var btn = new Button { Text = text, Tag = moduleName, Name = moduleName, Size = new Size(150, 32) };
            // The container is resolved at click time, so the main view service need not exist
            // when the toolbar is built.
            btn.Click += (s, e) => MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>().PerformClick(moduleName);
            pnlButtons.Controls.Add(btn);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer, so the designer never reads the global user.
            if (!DesignMode)
            {
                RefreshHead();
            }
        }

        /// <summary>
        /// Shows the user's picture and name again.
        /// </summary>
        public void RefreshHead()
        {
            var user = GlobalVariant.Instance.User;
            // Without a user, the earlier picture and name stay as they were.
            if (user != null)
            {
                pbxHead.Image = user.Image;
                lblName.Text = user.name;
            }
        }

        /// <summary>
        /// Takes the test paper button away (the teacher's home page has none).
        /// </summary>
        public void RemoveTestpaper()
        {
            // Searches only the panel's direct children by Name; once the button is removed, a
            // second call finds nothing and does nothing.
            Control[] found = pnlButtons.Controls.Find("moduleTestPage", false);
            if (found.Length > 0)
            {
                pnlButtons.Controls.Remove(found[0]);
                found[0].Dispose();
            }
        }
    }
}
