/*
 * Shows the 60-pixel header bar of the micro-classroom page, with a centred title label and a back
 * button that returns to the bookshelf. The constructor sets fonts, button images and click
 * handling, and the Disposed handler removes the images and handlers again. The title label is
 * public so the owning form can set its text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorlaTo.Common;
using System.Drawing;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Controls;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.ModelService.Service;
using System.Runtime.InteropServices;
using Unity;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    public class UCWeiKeTitle : UserControl
    {
        private ImageButton pboxback;
        public Label lblTItle;
        private System.ComponentModel.IContainer components = null;

        public UCWeiKeTitle()
        {
            this.InitializeComponent();

            //设置字体
            SetFontForControl();
            //初始化图片
            InitialImage();
            //注册事件
            RegisterEvents();
        }

        private void SetFontForControl()
        {
            lblTItle.Font = FontHelper.Instance.SongTiFont(22F, System.Drawing.FontStyle.Regular);
            this.Font = FontHelper.Instance.SongTiFont(12F, System.Drawing.FontStyle.Regular);
        }

        private void pboxback_Click(object sender, EventArgs e)
        {
            // Before leaving, forces a garbage collection and then asks Windows to trim this
            // process's working set.
            System.GC.Collect();
            SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);

            //返回到书架
            string moduleName = "moduleShelf";
            // Resolves the main view service from the Unity container on each click and simulates
            // a click on the shelf module to return there.
            IMainViewService mainView = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            mainView.PerformClick(moduleName);
        }

        #region "导入依赖服务"
        /// <summary>
        /// Win32 import used by the back button. Passing -1 as both the minimum and the maximum
        /// removes as many pages as possible from the working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        #endregion

        #region "设置图片资源"

        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitialImage()
        {
            // The pushed state reuses the normal image, so only hovering changes how the button
            // looks.
            pboxback.SetImage(t => t.NormalImage, ImageResource.bookshelf_MicroCTeacher_back_up);
            pboxback.SetImage(t => t.HoverImage, ImageResource.bookshelf_MicroCTeacher_back_selected);
            pboxback.SetImage(t => t.PushedImage, ImageResource.bookshelf_MicroCTeacher_back_up);
            pboxback.SetImage(t => t.HoverImage, ImageResource.bookshelf_MicroCTeacher_back_selected);
        }
        /// <summary>
        /// 消除所有图片资源
        /// </summary>
        private void DisposeImage()
        {
            // Called from the Disposed handler to clear every image the button holds.
            pboxback.SetImage(t => t.NormalImage, null);
            pboxback.SetImage(t => t.HoverImage, null);
            pboxback.SetImage(t => t.PushedImage, null);
            pboxback.SetImage(t => t.HoverImage, null);
        }
        #endregion
        private void RegisterEvents()
        {
            // These handlers are attached here rather than in InitializeComponent, so
            // UnRegisterEvents removes exactly this pair.
            this.Disposed += new EventHandler(UCWeiKeTitle_Disposed);
            this.pboxback.Click += new EventHandler(pboxback_Click);
        }

        private void UnRegisterEvents()
        {
            this.Disposed -= new EventHandler(UCWeiKeTitle_Disposed);
            this.pboxback.Click -= new EventHandler(pboxback_Click);
        }

        private void UCWeiKeTitle_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            UnRegisterEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTItle = new System.Windows.Forms.Label();
            this.pboxback = new ImageButton();
            this.SuspendLayout();
            // 
            // lblTItle
            // 
            this.lblTItle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTItle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTItle.Location = new System.Drawing.Point(3, 18);
            this.lblTItle.Name = "lblTItle";
            this.lblTItle.Size = new System.Drawing.Size(1049, 30);
            this.lblTItle.TabIndex = 1;
            this.lblTItle.Text = "label1";
            this.lblTItle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pboxback
            // 
            this.pboxback.BackColor = System.Drawing.Color.Transparent;
            this.pboxback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxback.IsSelected = false;
            this.pboxback.Location = new System.Drawing.Point(43, 9);
            this.pboxback.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pboxback.Name = "pboxback";
            this.pboxback.Size = new System.Drawing.Size(84, 43);
            this.pboxback.TabIndex = 0;
            this.pboxback.TabStop = false;
            // 
            // UCWeiKeTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pboxback);
            this.Controls.Add(this.lblTItle);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCWeiKeTitle";
            this.Size = new System.Drawing.Size(1055, 60);
            this.ResumeLayout(false);
        }
    }
}
