/*
 * Turns the main form into a hidden 1x1 window with no taskbar entry. After the base branch setup
 * runs, it hides the tool panel and four buttons, enlarges the content area and clears the setup
 * menu. Loading moves the form off-screen, and closing only hides it.
 */
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Global;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls;
using System.Drawing.Imaging;
using DorlaTo.Common.Extension;
using DorlaTo.Common.CharHelper;
namespace DorlaTo.Core.View
{
    public class Form715_resPlatform : Form715
    {
        /// <summary>
        /// 设置分支资源
        /// </summary>
        protected override void SetBranchResource()
        {
            // The base setup runs first so that the assignments below override anything it set.
            base.SetBranchResource();
            
            pnlTool.Visible = false;
            pnlContent.Location = new Point(2, 30);
            pnlContent.Size = new Size(1020, 736);
            
            btnTool.Visible = false;
            btnDownload.Visible = false;
            btnFeedBack.Visible = false;
            btnSz.Visible = false;

            //本客户端不显示二次提示;
            GlobalVariant.Instance.UserConfig.CloseMainFormShowTip = false;
            ctnSetup.Items.Clear();
            // MinimumSize must be lowered before Size, because a Form clamps its Size to
            // MinimumSize.
            this.Visible = false;
            this.MinimumSize = new Size(1, 1);
            this.Size = new Size(1, 1);
            this.Location = new Point(0, 0);
            this.ShowInTaskbar = false;
            this.Text = "云帆教材";
        }
        /// <summary>
        /// OnLoad方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // In the designer, both the repositioning and base.OnLoad are skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            this.Location = new Point(-10, -10);
            _logger.DebugFormat("{0} {1}", this.Location.X, this.Location.Y);
            base.OnLoad(e);
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        protected override void CloseClick()
        {
            // Hiding instead of closing keeps the form instance and its state alive.
            this.Visible = false;
        }
    }
}
