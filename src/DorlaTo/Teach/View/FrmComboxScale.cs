/*
 * A borderless popup form with no taskbar entry that lists zoom levels from 100% to 400% and
 * reports the chosen one to ZoomCallback as a float factor. ShowPage places it just above
 * OwnerControl and keeps it on top. Clicking an item hides the popup and then invokes the callback
 * with Factor. Losing activation only hides it. If OwnerForm is set before the form loads, the
 * popup moves again whenever the owner moves or resizes, and disposal removes those handlers and
 * clears the held references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace DorlaTo.Teach.View
{
    public class FrmComboxScale : Form
    {
        /// <summary>
        /// Percentages behind the list: list item i stands for _data[i], so Factor is only correct
        /// while both keep the same order.
        /// </summary>
        int[] _data;
        /// <summary>
        /// Called after the popup is hidden, with the factor of the clicked item.
        /// </summary>
        public Action<float> ZoomCallback;        

        private const int WM_ACTIVATEAPP = 0x1C;
        private const int WM_NCACTIVATE = 0x86;
       
        private System.ComponentModel.IContainer components;
        public Control OwnerControl{get;set;}
        /// <summary>
        /// 定位所有者
        /// </summary>
        public Form OwnerForm { get; set; }
        private ListBox lvpage;

        public FrmComboxScale()
        {
            InitializeComponent();
            RecordRegister();
            BindingData();
            this.StartPosition = FormStartPosition.Manual;

            lvpage.Click += new EventHandler(lvpage_Click);
            this.Deactivate += new EventHandler(FrmComboxPage_Deactivate);           
            this.Load += new EventHandler(FrmPage_Load);

            this.Disposed += FrmPage_Disposed;
        }

        void FrmPage_Disposed(object sender, EventArgs e)
        {
            if (this.OwnerForm != null)
            {
                OwnerForm.SizeChanged -= new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged -= new EventHandler(Owner_LocationChanged);
            }

            lvpage.Click -= new EventHandler(lvpage_Click);
            this.Deactivate -= new EventHandler(FrmComboxPage_Deactivate);
            this.Load -= new EventHandler(FrmPage_Load);
            this.Disposed -= FrmPage_Disposed;

            DisposedReference();
        }

        void FrmPage_Load(object sender, EventArgs e)
        {
            // Owner tracking is wired only if OwnerForm is already assigned when Load fires;
            // assigning it later attaches no handlers.
            if (this.OwnerForm != null)
            {
                OwnerForm.SizeChanged += new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged += new EventHandler(Owner_LocationChanged);
            }
        }

        private void BindingData()
        {
            _data = new int[] { 100, 150, 200, 250, 300, 350, 400 };

            foreach (int i in _data)
            {
                lvpage.Items.Add(string.Format("{0}%", i));
            }
            // Selects the 100% entry: 1.0 * 100 = 100, which is at index 0.
            Factor = 1.0f;
        }


        void Owner_LocationChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        void Owner_SizeChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        /// <summary>
        /// 调整地址
        /// </summary>
        private void AdjustLocation()
        {
            Control con = OwnerControl;
            // OwnerControl must be assigned. If its window handle does not exist yet, the popup
            // keeps its current position.
            if (!con.IsHandleCreated) return;

            SuspendLayout();
            this.ResumeLayout(false);
            this.Size = new Size(0, 0);

            Point pt = new Point();
            pt = con.PointToScreen(new Point(0, 0));
            // Centres the 40-pixel-wide popup on the control and lifts it by its 100-pixel height.
            // Example: a control at screen (200, 500) that is 140 wide gives X = 200 + (140 - 40)
            // / 2 = 250 and Y = 400.
            pt.X += (OwnerControl.Width - 40) / 2;
            pt.Y -= 100;
            this.Location = pt;

            this.PerformLayout();
        }

        private void lvpage_Click(object sender, EventArgs e)
        {
            HidePage();
            if (ZoomCallback != null)
            {
                ZoomCallback(Factor);
            }
        }

        public float Factor
        {
            get
            {
                // Needs a selection. With SelectedIndex at -1, indexing the array throws. Index 2
                // gives 200 / 100 = 2.0.
                return (this._data[lvpage.SelectedIndex]) / 100.0f;
            }
            set
            {

                // Convert.ToInt32 rounds, so 1.5 maps to 150 and index 1. A value with no matching
                // entry, such as 1.2, gives -1 and clears the selection.
                int index = _data.ToList().IndexOf((Convert.ToInt32(value * 100)));
                lvpage.SelectedIndex = index;
            }
        }

        private void FrmComboxPage_Deactivate(object sender, EventArgs e)
        {
            HidePage();
        }

        public void ShowPage()
        {
            this.TopMost = true;
            AdjustLocation();
            Show();
            // The size is set after Show, and AdjustLocation has just set it to zero.
            this.Size = new Size(40, 100);
        }

        public void HidePage()
        {
            this.TopMost = false;
            Hide();
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // A WParam of zero means deactivation. The Deactivate event is raised, which hides
                // the popup, and the message still reaches base.WndProc.
                case 0x1C://WM_ACTIVATEAPP
                    if (m.WParam == IntPtr.Zero) this.OnDeactivate(EventArgs.Empty);
                    this.Invalidate();
                    break;

                case 0x86://WM_NCACTIVATE
                    if (m.WParam == IntPtr.Zero) this.OnDeactivate(EventArgs.Empty);
                    this.Invalidate();
                    break;
            }

            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                return base.CreateParams;
            }
        }

        #region 方法

        #region 资源管理方法
        private void RecordRegister()
        {
            Book.CustomControl.ButtonExtension.FormLifeRecord(this, "FrmTeachScale");
        }

        private void DisposedReference()
        {
            // Drops the owner, callback and list references so the disposed popup no longer refers
            // to them.
            this.OwnerControl = null;
            this.OwnerForm = null;



            this.ZoomCallback = null;
            this.lvpage = null;
        }
        #endregion
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvpage = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lvpage
            // 
            this.lvpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvpage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lvpage.FormattingEnabled = true;
            this.lvpage.ItemHeight = 12;
            this.lvpage.Location = new System.Drawing.Point(0, 0);
            this.lvpage.Margin = new System.Windows.Forms.Padding(0);
            this.lvpage.Name = "lvpage";
            this.lvpage.Size = new System.Drawing.Size(80, 136);
            this.lvpage.TabIndex = 2;
            // 
            // FrmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(40, 100);
            this.Controls.Add(this.lvpage);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmComboxPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmPage";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
