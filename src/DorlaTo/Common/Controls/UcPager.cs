/*
 * Pager bar with previous and next buttons and two labels for the current page and the page total.
 * The label texts themselves store both values: PageNumber and PageTotal parse and write them.
 * Button clicks move one page and report the move through Controller.InvokePageChanging; label
 * clicks open ComboxPage or ThumbsPage. ChangePage is the only path that updates button
 * enablement. Ttip, Controller, ComboxPage and ThumbsPage must be assigned before the matching
 * events fire. On disposal the handlers are detached and all references cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Res;


namespace DorlaTo.Common.Controls
{
    public partial class UcPager : UserControl, IPager
    {
        public string BtnPrevMessage ;
        public string BtnNextMessage ;
        public string BtnPageListMessage ;
        public string BtnThumbnailMessage ;

        /// <summary>
        /// Throws FormatException if the label text is not an integer. The designer starts the
        /// label at "0".
        /// </summary>
        public int PageNumber {
            get {
                return int.Parse(lblPageNumber.Text);
            }
            set {
                lblPageNumber.Text = value.ToString();
            }
        }
        public int PageTotal {
            get {
                return int.Parse(lblPageTotals.Text);
            }
            set {
                lblPageTotals.Text = value.ToString();
            }
        }
        public IPager ComboxPage { get; set; }
        public IPager ThumbsPage { get; set; }
        public ToolTip Ttip { get; set; }

        public UcPager()
        {
            InitializeComponent();
            // UpdateStyles applies the new styles to the existing window.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
       ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            RecordRegister();
            RegisterEvents();
        }

        #region 用户UI事件

        private void RegisterEvents()
        {
            lblPageNumber.MouseEnter += pnlleft_MouseEnter;
            lblPageNumber.MouseLeave += pnlleft_MouseLeave;
            lblPageTotals.MouseEnter += pnlleft_MouseEnter;
            lblPageTotals.MouseLeave += pnlleft_MouseLeave;
            btnLeft.Click += pnlleft_Click;
            btnRight.Click += pnlright_Click;
            btnLeft.MouseEnter += pnlleft_MouseEnter;
            btnLeft.MouseLeave += pnlleft_MouseLeave;
            btnRight.MouseEnter += pnlleft_MouseEnter;
            btnRight.MouseLeave += pnlleft_MouseLeave;
            lblPageNumber.Click += page_Click;
            lblPageTotals.Click += page_Click;
            lblPageNumber.SizeChanged += new EventHandler(lblPageNumber_SizeChanged);
            lblPageTotals.SizeChanged += new EventHandler(lblPageTotals_SizeChanged);
            this.Disposed += UcPager_Disposed;
        }

        private void UnRegsiterEvents() {
            lblPageNumber.MouseEnter -= pnlleft_MouseEnter;
            lblPageNumber.MouseLeave -= pnlleft_MouseLeave;
            lblPageTotals.MouseEnter -= pnlleft_MouseEnter;
            lblPageTotals.MouseLeave -= pnlleft_MouseLeave;
            btnLeft.Click -= pnlleft_Click;
            btnRight.Click -= pnlright_Click;
            btnLeft.MouseEnter -= pnlleft_MouseEnter;
            btnLeft.MouseLeave -= pnlleft_MouseLeave;
            btnRight.MouseEnter -= pnlleft_MouseEnter;
            btnRight.MouseLeave -= pnlleft_MouseLeave;
            lblPageNumber.Click -= page_Click;
            lblPageTotals.Click -= page_Click;
            lblPageNumber.SizeChanged -= new EventHandler(lblPageNumber_SizeChanged);
            lblPageTotals.SizeChanged -= new EventHandler(lblPageTotals_SizeChanged);
            this.Disposed -= UcPager_Disposed;
        }

        private void UcPager_Disposed(object sender, EventArgs e) {
            UnRegsiterEvents();
            DisposeReferce();
        }

        /// <summary>
        /// Centers the total label within the right half of the panel. Example: panel 80 wide,
        /// label 29 wide gives (40 − 29) / 2 + 40 = 45.
        /// </summary>
        void lblPageTotals_SizeChanged(object sender, EventArgs e)
        {
            int outlinePosition = pnlpage.Width / 2;
            int position = (outlinePosition - lblPageTotals.Width) / 2 + outlinePosition;
            lblPageTotals.Location = new Point(position, lblPageTotals.Top);
        }

        /// <summary>
        /// Centers the page label in the left half with a fixed 5-pixel shift: (40 − 29) / 2 + 5 =
        /// 10 for the designer sizes.
        /// </summary>
        void lblPageNumber_SizeChanged(object sender, EventArgs e)
        {
            int outlinePosition = pnlpage.Width / 2;

            int position =(outlinePosition - lblPageNumber.Width) / 2 + 5 ;
            lblPageNumber.Location = new Point(position, lblPageNumber.Top);
        }

        private void pnlleft_MouseLeave(object sender, EventArgs e)
        {
            Ttip.Hide(sender as Control);
        }

        /// <summary>
        /// A sender that matches no control shows an empty tooltip.
        /// </summary>
        private void pnlleft_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            string mes = "";
            if (sender == btnLeft)
                mes = BtnPrevMessage;
            if (sender == btnRight)
                mes = BtnNextMessage;
            if (sender == lblPageNumber)
                mes = BtnPageListMessage;
            if (sender == lblPageTotals)
                mes = BtnThumbnailMessage;
            Ttip.Show(mes, control);
        }

        private void page_Click(object sender, EventArgs e)
        {
            if (sender == lblPageNumber)
            {
                ComboxPage.ShowPage();
            }
            else if (sender == lblPageTotals)
            {
                ThumbsPage.ShowPage();
            }
        }

        /// <summary>
        /// Example: page 3 of 5 becomes 4, and the controller is called with (4, 5, Selected).
        /// Nothing happens on the last page or when the total is 0. Button enablement waits for the
        /// next ChangePage.
        /// </summary>
        private void pnlright_Click(object sender, EventArgs e)
        {
            if (PageTotal == 0)
                return;
            if (PageNumber != PageTotal)
            {
                PageNumber++;
                Controller.InvokePageChanging(PageNumber, PageTotal, NodeActionType.Selected);
            }
        }

        private void pnlleft_Click(object sender, EventArgs e)
        {
            if (PageTotal == 0)
                return;
            if (PageNumber != 1)
            {
                PageNumber--;
                Controller.InvokePageChanging(PageNumber, PageTotal, NodeActionType.Selected);
            }
        }

        /// <summary>
        /// The right button turns off on the last page and the left on page 1, so 1 of 1 disables
        /// both.
        /// </summary>
        private void SetButtonEnable() {
            btnLeft.Enabled = true;
            btnRight.Enabled = true;
            if (PageNumber == PageTotal) {
                btnRight.Enabled = false;
            }
            if (PageNumber == 1) {
                btnLeft.Enabled = false;
            }
        }
        #endregion

        #region IPager members
        /// <summary>
        /// Both labels are set before SetButtonEnable compares them.
        /// </summary>
        public void ChangePage(int pageNumber, int pageTotal)
        {
            PageTotal = pageTotal;
            PageNumber = pageNumber;
            SetButtonEnable();
        }
        public void ShowPage() { }
        public void HidePage() { }
        public void ClosePage() { }

        public IFlowController Controller {
            get;
            set;
        }

        public Control OwnerControl {
            get;
            set;
        }

        public Form OwnerForm {
            get;
            set;
        }

        #endregion

        #region 资源管理
        private void RecordRegister()
        {
        }
        /// <summary>
        /// Disposes the tooltip, so the pager owns whatever ToolTip is assigned to Ttip. After
        /// this, every event handler that uses these fields would fail, which is why
        /// UnRegsiterEvents runs first.
        /// </summary>
        private void DisposeReferce()
        {
            if (Ttip != null)
                Ttip.Dispose();
                 ComboxPage = null;
                 ThumbsPage = null;
                 Ttip = null;
                 Controller = null;
                 OwnerControl = null;
                 OwnerForm = null;
                 btnLeft = null;
                 btnRight = null;
                 pnlpage = null;
                 lblPageTotals = null;
                 lblPageNumber = null;
          }
        #endregion
    }
}
