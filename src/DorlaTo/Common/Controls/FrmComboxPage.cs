/*
 * Borderless popup, hidden from the taskbar, that lists the page numbers 1 to total in a list box;
 * clicking an item hides the popup and reports the page and total to Controller. AdjustLocation
 * places it centered horizontally just above OwnerControl, and it is placed again whenever
 * OwnerForm moves or resizes. Those owner handlers are attached on Load and detached on Disposed,
 * so OwnerForm must be set before the form first loads. The popup hides itself on deactivation,
 * which WndProc also triggers when the application or the window frame goes inactive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using DorlaTo.Common.ICore;

namespace DorlaTo.Common.Controls
{
    public partial class FrmComboxPage : Form,IPager
    {
        /// <summary>
        /// Win32 message ids handled in WndProc.
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_NCACTIVATE = 0x0086;
      

        public FrmComboxPage()
        {
            InitializeComponent();
            lvpage.Click += new EventHandler(lvpage_Click);
            this.Deactivate += new EventHandler(FrmComboxPage_Deactivate);
            this.Load += new EventHandler(FrmPage_Load);
            this.Disposed += new EventHandler(FrmPage_Disposed);
        }
        void FrmPage_Disposed(object sender, EventArgs e)
        {
            // Undoes the subscriptions made in the constructor and on Load, then drops the owner
            // references.
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged -= new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged -= new EventHandler(Owner_LocationChanged);
            }
            lvpage.Click -= new EventHandler(lvpage_Click);
            this.Deactivate -= new EventHandler(FrmComboxPage_Deactivate);
            this.Load -= new EventHandler(FrmPage_Load);
            this.Disposed -= new EventHandler(FrmPage_Disposed);
            this.OwnerControl = null;
            this.OwnerForm = null;

        }

        void FrmPage_Load(object sender, EventArgs e)
        {
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged += new EventHandler(Owner_SizeChanged);
                OwnerForm.LocationChanged += new EventHandler(Owner_LocationChanged);
            }
            AdjustLocation();
        }

        void Owner_LocationChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        void Owner_SizeChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        private void AdjustLocation()
        {
            Control c = OwnerControl;
            // Screen coordinates need window handles for both the popup and the owner control, so
            // positioning is skipped until both exist.
            if (!this.IsHandleCreated) return;
            if (!c.IsHandleCreated) return;
            this.SuspendLayout();
            this.ResumeLayout(false);
            this.Width = 60;
          
            Point cPoint = new Point();
            cPoint = c.PointToScreen(new Point(0, 0));
            // Example: owner at screen (500, 300), owner width 100, popup width 60 and height 136
            // give X = 500 + (100 - 60) / 2 = 520 and Y = 300 - 136 = 164, so the popup's bottom
            // edge meets the owner's top edge.
            cPoint.X = cPoint.X + (((this.OwnerControl.Width) - this.Width) / 2);
            cPoint.Y = cPoint.Y - this.Height;
            Location = cPoint;
            this.PerformLayout();
        }

        private void lvpage_Click(object sender, EventArgs e)
        {
            HidePage();
            // PageNumber is the list selection that the click has just set.
            Controller.InvokePageChanging(PageNumber, PageTotal, NodeActionType.Selected);
        }

        private void FrmComboxPage_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere outside the popup deactivates it and so hides it.
            HidePage();
        }


        public Control OwnerControl
        {
            get; set;
        }

        public Form OwnerForm
        {
            get; set;
        }

        public DorlaTo.Common.ICore.IFlowController Controller
        {
            get; set;
        }

        public void ShowPage()
        {
            // TopMost is set only while the popup is shown and is cleared again in HidePage.
            this.TopMost = true;
            this.Show();
        }

        public void HidePage()
        {
            this.TopMost = false;
            this.Hide();
        }
        public void ClosePage()
        {
            this.Close();
        }

        /// <summary>
        /// 改变页码显示和下拉列表项数
        /// </summary>
        public void ChangePage(int pageNumber, int pageTotal) 
        {
            // With both values 0 the list is left unchanged; any other call rebuilds the items as
            // the integers 1 to pageTotal. pageNumber must be between 0 and pageTotal, since the
            // list box rejects a selected index outside -1 to Count - 1; a pageNumber of 0 clears
            // the selection.
            if (pageNumber == 0 && pageTotal == 0)
                return;
            lvpage.Items.Clear();
            for (int i = 0; i < pageTotal; i++)
            {
                lvpage.Items.Add(i + 1);
            }
            PageNumber = pageNumber;
        }

        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // A WParam of zero means deactivation, so both messages raise Deactivate, which hides
            // the popup. The message is then still passed to base.WndProc.
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                    bool activeApp = (int)m.WParam != 0;
                    if (!activeApp)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    this.Invalidate(); 
                    break;
                case WM_NCACTIVATE:
                    bool active = (int)m.WParam != 0;
                    if (!active)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    this.Invalidate();
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// One-based view of the list selection: page n is index n - 1, and with no selection the
        /// getter returns 0.
        /// </summary>
        public int PageNumber
        {
            set
            {
                lvpage.SelectedIndex = (value - 1);
            }
            get
            {
                return lvpage.SelectedIndex + 1;
            }
        }

        public int PageTotal
        {
            get
            {
                // Equals the number of items built by the last ChangePage call.
                return lvpage.Items.Count;
            }
        }
    }
}
