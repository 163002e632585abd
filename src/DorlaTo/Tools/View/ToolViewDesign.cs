/*
 * Sets up the toolbox window on FrmViewBase for a ToolViewModel: the constructor applies border,
 * caption-button and sizing options, then hooks Load and Disposed. On load the button panel is
 * moved to the top-right corner, and disposal unhooks both handlers again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Tools.VModel;

namespace DorlaTo.Tools.View
{
    /// <summary>
    /// 工具箱视图设计器
    /// </summary>
    public class ToolViewDesign : FrmViewBase<ToolViewModel>
    {
        /// <summary>
        /// Leaves the form without the border settings and without the Load and Disposed handlers.
        /// </summary>
        protected ToolViewDesign() { ; }

        public ToolViewDesign(ToolViewModel viewModel)
            : base(viewModel)
        {
            InitialForms();
            RegisterEvents();
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitialForms()
        {
            // Matching the border colour to the back colour keeps the 1-wide border from
            // contrasting with the form.
            BorderColor = this.BackColor;
            BorderWidth = 1;
            BorderCorner = 10;

            // At design time setup stops here, so the button panel and the caption buttons keep
            // their designed state.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // The button panel is hidden, but it is still sized to the 28-pixel close button
            // height.
            this.pnlButtons.Visible = false;
            btnClose.Height = 28;
            this.pnlButtons.Height = 28;

            this.btnMin.Visible = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.btnMax.Visible = false;

            // Custom resizing is turned off in addition to the minimize and maximize options
            // above.
            CanCustomSize = false;
            EnableHood = false;
        }

        /// <summary>
        /// 事件注册
        /// </summary>
        private void RegisterEvents()
        {
            this.Load += this.ToolViewDesign_Load;
            this.Disposed += new EventHandler(ToolViewDesign_Disposed);
        }

        private void ToolViewDesign_Disposed(object sender, EventArgs e)
        {
            // Both handlers attached in RegisterEvents are removed here.
            this.Load -= this.ToolViewDesign_Load;
            this.Disposed -= new EventHandler(ToolViewDesign_Disposed);
        }

        private void ToolViewDesign_Load(object sender, EventArgs e)
        {
            // Uses the form width at load time; for example, a 300-wide form with a 28-wide panel
            // puts the panel at x = 272, y = 0.
            this.pnlButtons.Location = new System.Drawing.Point(this.Width - this.pnlButtons.Width, 0);
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitialImage()
        {
            btnClose.NormalImage = ImageResource.massageDlg_close_button_up;
            btnClose.PushedImage = ImageResource.massageDlg_close_button_down;
            btnClose.HoverImage = ImageResource.massageDlg_close_button_over;
            btnClose.Size = new System.Drawing.Size(28, 18);
        }
    }
}
