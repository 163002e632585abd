/*
 * Hosts the micro-classroom page as a form. AddControl builds a title bar at the top and the page
 * content below it, choosing the BDWX page or UCWeiKeTangMain by the current commodity's content
 * type. The form tracks its width, and when the width changes RefreshControl disposes the old
 * controls, trims memory and rebuilds the content for the normal or maximized layout. Closing the
 * form disposes it and trims the process working set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.CustomControl.AudioVideoCtl;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.MVVM;
using System.Runtime.InteropServices;
using DorlaTo.Model.CommidityModel;


namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
    public class WeiKeTangFrm : FrmViewBase
    {
        private DorlaTo.Bookshelf.BDWX.UCPanertMain uchome;
        private CurrentCommidity m_CurrentCommidity;
        private ToolTip toolTip1;
        private int _currentFrmStatu = 0;
        private IContainer components = null;

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        public WeiKeTangFrm()
        {
            InitializeComponent();
            // Starting width, compared in the SizeChanged handler so that only width changes
            // trigger a rebuild.
            _currentFrmStatu = this.Width;
            this.Name = "名师微课堂";
            this.Text = "名师微课堂";
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void AddControl(FormWindowState temp)
        {
            #region "关闭视频滑动"
            //关闭视频滑动
            ClearContent();
            // Any open video player window is closed before the content is rebuilt.
            if (FrmVKOplayer.Instance.Visible) FrmVKOplayer.Instance.Close();
            #endregion
            m_CurrentCommidity = CommityService.Instance.CurrentCommidity.Clone();
            // Content type 198 builds the BDWX page, and any other type builds UCWeiKeTangMain.
            // Both are used through the shared UCPanertMain base.
            if (m_CurrentCommidity.ExcResourceModel.commidity.content_type == 198)
            {
                uchome = new DorlaTo.Bookshelf.BDWX.UCBDWXMain(m_CurrentCommidity);
            }
            else
            {
                uchome = new DorlaTo.Bookshelf.MicroClassroomTeacher.UCWeiKeTangMain(m_CurrentCommidity);
            }
            uchome.Location = new System.Drawing.Point(0, 0);
            // The page is sized to the whole form while InitanlControl lays it out. Only
            // afterwards is it shrunk by 60 pixels and moved down to sit under the 60-pixel title
            // bar.
            uchome.Size = new System.Drawing.Size(this.Width, this.Height);
            uchome.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uchome.InitanlControl(temp, toolTip1);
            uchome.Size = new System.Drawing.Size(this.Width, this.Height - 60);
            UCWeiKeTitle newTitle = new UCWeiKeTitle();
            newTitle.Size = new System.Drawing.Size(this.Width, 60);
            newTitle.Location = new System.Drawing.Point(0, 0);
            newTitle.lblTItle.Text = m_CurrentCommidity.ExcResourceModel.commidity.com_name;
            this.Controls.Add(newTitle);
            uchome.Location = new System.Drawing.Point(0, 60);
            this.Controls.Add(uchome);
            this.Disposed += new EventHandler(WeiKeTangFrm_Disposed);
            this.FormClosing += new FormClosingEventHandler(WeiKeTangFrm_FormClosing);
        }

        private void WeiKeTangFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing runs the Disposed handler, which drops the page and commodity references
            // and detaches SizeChanged, before memory is collected and the working set trimmed.
            this.Dispose();
            GC.Collect();
            SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        public void RefreshControl()
        {
            // A width of exactly 1012 rebuilds the normal layout; any other width rebuilds the
            // maximized layout.
            if (this.Width == 1012)
            {
                ClearContent();
                GC.Collect();
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                AddControl(FormWindowState.Normal);
            }
            else
            {
                ClearContent();
                GC.Collect();
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                AddControl(FormWindowState.Maximized);
            }
        }


        private void UCWeiKeTangMain_SizeChanged(object sender, EventArgs e)
        {
            //如果控件尺寸发生变化
            if (this.Width != _currentFrmStatu)
            {
                // Store the new width before rebuilding, so later size events at the same width do
                // nothing.
                this._currentFrmStatu = this.Width;
                RefreshControl();
            }
        }
        private void ClearContent()
        {
            // Copying to an array lets the collection be cleared before disposal. Only the title
            // bar and the current page are disposed; any other control is only removed.
            Control[] old = new Control[this.Controls.Count];
            this.Controls.CopyTo(old, 0);
            this.Controls.Clear();
            foreach (Control c in old)
            {
                if (c is UCWeiKeTitle || c == uchome) c.Dispose();
            }
        }
        private void UnRegisterEvents()
        {
            this.Disposed -= new EventHandler(WeiKeTangFrm_Disposed);
            this.SizeChanged -= new EventHandler(UCWeiKeTangMain_SizeChanged);
        }
        private void WeiKeTangFrm_Disposed(object sender, EventArgs e)
        {
            uchome = null;
            m_CurrentCommidity = null;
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // WeiKeTangFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.ClientSize = new System.Drawing.Size(810, 360);
            this.Name = "WeiKeTangFrm";
            this.Text = "WeiKeTangFrm";
            this.SizeChanged += new System.EventHandler(this.UCWeiKeTangMain_SizeChanged);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
