/*
 * Opens a framed window whose lower panel shows the lesson editor shell page from the
 * application's assets folder. The constructor lays out the designer controls and sets the
 * title-bar button images. The browser is created, parented to the panel and navigated only when
 * the form loads. Messages from the page are subscribed to, but the handler does nothing with
 * them.
 */
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using System.Drawing;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// Hosts the browser-based lesson editor inside the framed window below its title bar.
    /// </summary>
    public class FrmNewZenmeVex : FrmViewBase
    {
        /// <summary>
        /// Assigned only in InitWebView, so it stays null until OnLoad has run.
        /// </summary>
        private IBrowser web_view;

        public FrmNewZenmeVex()
        {
            InitializeComponent();
            InitialImage();
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
        }
        private void InitialImage()
        {
            // Each of the three title-bar buttons gets selected, normal and hover images from the
            // shared image resources.
            btnMin.SetImage(i => i.SelectedImage, ImageResource.core_main_min_down);
            btnMin.SetImage(i => i.NormalImage, ImageResource.core_main_min_up);
            btnMin.SetImage(i => i.HoverImage, ImageResource.core_main_min_over);

            btnMax.SetImage(i => i.SelectedImage, ImageResource.core_main_normal_down);
            btnMax.SetImage(i => i.NormalImage, ImageResource.core_main_normal_up);
            btnMax.SetImage(i => i.HoverImage, ImageResource.core_main_normal_over);

            btnClose.SetImage(i => i.SelectedImage, ImageResource.core_main_close_down);
            btnClose.SetImage(i => i.NormalImage, ImageResource.core_main_close_up);
            btnClose.SetImage(i => i.HoverImage, ImageResource.core_main_close_over);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Re-applied on every paint, so the title stays visible even if the base form hides
            // it.
            this.SetTitleVisible(true);
        }
        /// <summary>
        /// Created in InitializeComponent, docked to the bottom at 1124x704, starting at y=24 just
        /// under the title bar, and the only container of the browser view.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The browser is created on load, not in the constructor, so the form's Name and
            // panel1 already exist.
            InitWebView();
        }

        private void InitWebView()
        {
            // BaseDirectory is the application folder, so the editor page is found under the
            // install directory whatever the working directory is.
            string absolute_path = AppDomain.CurrentDomain.BaseDirectory;
            // "#embed" is a fragment, so it reaches the editor page itself rather than the file
            // lookup.
            string relative_path = "assets/mbeditor/editor-shell.xhtml#embed";
            string query = "";
            // The browser is created under the form's Name, set to "FrmNewZenmeVex" in
            // InitializeComponent.
            web_view = MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = Color.White;
            web_view.View.AllowDrop = false;
            // Fill makes the view take the whole of panel1 and follow it on resize.
            web_view.View.Dock = DockStyle.Fill; ;
            // Added to panel1, not the form, so it fills only the area under the title bar.
            this.panel1.Controls.Add(web_view.View);

            // Init runs after the view is parented and before Navigate, the same order FrmPlayer
            // uses.
            web_view.Init();
            // Uses the same CertPath prefix as FrmPlayer.
            BrowserUri browser_uri = new BrowserUri
            {
                AbsolutePath = absolute_path,
                RelativePath = relative_path,
                Query = query,
                CertPath = "chrome://uclass/content/"
            };

            web_view.Navigate(browser_uri);
        }
        private void web_view_MessageReceivedEvent(string url, string messageBody)
        {
        }

        #region Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped. Cleanup
            // falls to base.Dispose, which disposes child controls, including panel1 and the
            // browser view inside it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblTitle.Location = new System.Drawing.Point(457, 10);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(1084, 1);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlTitle.Size = new System.Drawing.Size(1120, 23);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1124, 704);
            this.panel1.TabIndex = 46;
            // 
            // FrmNewZenmeVex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 728);
            this.Controls.Add(this.panel1);
            this.Name = "FrmNewZenmeVex";
            this.Text = "新建课件";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
