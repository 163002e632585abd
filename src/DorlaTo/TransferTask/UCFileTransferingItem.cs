/*
 * Shows one file transfer as a table row (checkbox, status icon, name, size, progress bar,
 * remaining time, speed, pause/start button), or, with ShowAsTableHead set, paints a column header
 * row instead. InitialData binds the row to a FileTransferInf and subscribes to that transfer's
 * progress and completion events and to the helper's task-completed and resume events. Each
 * handler runs only once a window handle exists, and uses Invoke to move the work onto the UI
 * thread. The button switches between the ShowPause and ShowPlaye looks and calls PauseTransfer or
 * ResumeTransfer on the resolved helper. Disposal detaches the handlers and drops every reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Unity;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Platform.Core.App;
using DorlaTo.TransferTool.Model.Transfer;

namespace DorlaTo.TransferTask
{
    public partial class UcFileTransferingItem : UserControl
    {
        /// <summary>
        /// btnPauseShowMethod runs here before FileTransferInf is set, but the line after SetStyles
        /// disables the button anyway. It stays disabled until a progress tick, a resume or the
        /// pause timer enables it again.
        /// </summary>
        public UcFileTransferingItem()
        {
            InitializeComponent();
            btnPauseShowMethod();
            SetStyles();
            btnPause.Enabled = false;            
            // Through the Disposed event, DisposeReferce runs when the control is disposed.
            this.Disposed += new EventHandler(UcFileTransferingItem_Disposed);
        }

        void UcFileTransferingItem_Disposed(object sender, EventArgs e)
        {
            DisposeReferce();
        }


        void SetStyles()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer gives double-buffered
            // custom painting. ResizeRedraw repaints the whole control on resize, which the
            // full-width separator lines and header columns need.
            SetStyle(ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.FixedHeight |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
        }



        /// <summary>
        /// BorderdownColor1 and BorderdownColor2 draw a two-pixel bottom separator: colour 1 on the
        /// last pixel row and colour 2 on the row above it. Setting either one invalidates the
        /// control, so the change shows at once.
        /// </summary>
        private Color _borderdownColor1 = Color.FromArgb(229, 242, 251);
        [DefaultValue(typeof(System.Drawing.Color), "229, 242, 251")]
        [System.ComponentModel.Description("下边框颜色")]
        public Color BorderdownColor1
        {
            get { return _borderdownColor1; }
            set
            {
                _borderdownColor1 = value;
                Invalidate();
            }
        }

        private Color _borderdownColor2 = Color.FromArgb(248, 252, 255);
        [DefaultValue(typeof(System.Drawing.Color), "248, 252, 255")]
        [System.ComponentModel.Description("下边框颜色")]
        public Color BorderdownColor2
        {
            get { return _borderdownColor2; }
            set
            {
                _borderdownColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// These three colours are used only when the control paints itself as a table header.
        /// </summary>
        private Color bacColorstart = Color.FromArgb(255, 233, 192);
        private Color bacColorend = Color.FromArgb(255, 255, 255);
        private Color bacColorborder = Color.FromArgb(254, 201, 97);
        /// <summary>
        /// The two separator lines are drawn on every paint. In header mode a gradient then covers
        /// the whole control, the bottom line is drawn again in bacColorborder, and the column
        /// titles go on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            base.OnPaint(e);
            using (Pen pen = new Pen(BorderdownColor1))
            {
                e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
            using (Pen pen = new Pen(BorderdownColor2))
            {
                e.Graphics.DrawLine(pen, 0, this.Height - 2, this.Width, this.Height - 2);

            }


            if (DrawBachGround)
            {
                Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);
                // A 90-degree angle runs the gradient from top (bacColorstart) to bottom
                // (bacColorend).
                using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rec, bacColorstart, bacColorend, 90))
                {
                    e.Graphics.FillRectangle(b, rec);
                }
                using (Pen pen = new Pen(bacColorborder))
                {
                    e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
                }
                // The cols and sizes arrays match the eight columns of tableLayoutPanelContent
                // (60, 60, 50%, 60, 50%, 120, 60, 81), so the header titles line up with the row
                // cells below.
                string[] cols = new string[] { "", "状态", "文件名", "大小", "进度", "剩余时间", "速度", "" };
                int[] sizes = new int[] { 60, 60, 0, 60, 0, 120, 60, 81 };
                // The two percent columns share the width left after the fixed ones: 240 for the
                // four 60 px columns, plus 120 and 81. Example: Width 735 gives (735-441)/2 = 147
                // each, and the columns add up to exactly 735.
                sizes[4] = sizes[2] = (Width - 240 - 120 - 81) / 2;
                int left = 0;
                // lb1 and lb2 are vertical gradients used as pens for a two-pixel column
                // separator: lb1 at left-1 and the lighter lb2 at left.
                System.Drawing.Drawing2D.LinearGradientBrush lb1= new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.FromArgb(238, 182, 59), Color.FromArgb(255, 255, 251));
                System.Drawing.Drawing2D.LinearGradientBrush lb2 = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), Color.FromArgb(254, 243, 223), Color.FromArgb(255, 255, 251));
                for (int i = 0; i < sizes.Length; i++)
                {

                    string txt = cols[i];
                    int width = sizes[i];
                    Rectangle rect = new Rectangle(left, 0, width, this.Height);
                    DrawText(txt, e.Graphics, rect);
                    // No separator is drawn before the first column, whose left edge is x = 0.
                    if (i != 0)
                    {
                        using (Pen pen = new Pen(lb1))
                        {
                            e.Graphics.DrawLine(pen, left - 1, 3, left - 1, this.Height - 3);
                        }
                        using (Pen pen = new Pen(lb2))
                        {
                            e.Graphics.DrawLine(pen, left, 3, left, this.Height - 3);
                        }
                    }
                    // Adding each width to left makes the next column's rectangle start where the
                    // previous one ended.
                    left += width;
                }
            }
        }

        void DrawText(string text, Graphics g, Rectangle rect)
        {

            // Centres the text in the column rectangle in the control's Font; the empty titles of
            // the first and last columns draw nothing.
            TextRenderer.DrawText(g, text, Font, rect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }


        /// <summary>
        /// Setting true hides the row cells, so only the painted header shows. Height becomes 26 on
        /// either value, not only when header mode is turned on.
        /// </summary>
        public bool ShowAsTableHead
        {
            get
            {
                return DrawBachGround;
            }
            set
            {
                DrawBachGround = value;
                tableLayoutPanelContent.Visible = !value;
                Height = 26;
                Invalidate();
            }
        }
        bool DrawBachGround = false;
        /// <summary>
        /// Selected maps straight to the checkbox; UpdateControlProgress clears and disables it
        /// once the transfer reaches its full size.
        /// </summary>
        public bool Selected
        {
            get{return cbxSelect.Checked;}
            set {cbxSelect.Checked = value;}
        }
        /// <summary>
        /// Checek exposes the checkbox control itself, not just its checked state.
        /// </summary>
        public CheckBox Checek
        {
            get { return cbxSelect; }
        }
        /// <summary>
        /// Resolves the helper once, by the registration name "TransferHelper", from the Unity
        /// container and caches it. After DisposeReferce clears the cache, the next access resolves
        /// it again.
        /// </summary>
        private ITransferHelper _ITransferHelper
        {
            get {
                if (_iTransferHelper == null)
                {
                    _iTransferHelper = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                }
                return _iTransferHelper;
            }
        }
        ITransferHelper _iTransferHelper = null;
        
        /// <summary>
        /// InitialData creates these delegates before it subscribes any handler, so the handlers
        /// never Invoke a null delegate.
        /// </summary>
        TransferInvoke TransferProgressInvoke = null;
        TransferInvoke TransferCompleteInvoke = null;
        #region 事件
        /// <summary>
        /// Each call adds another set of event subscriptions, so one call per control is expected.
        /// A Pending transfer gets the start look plus the branch check on the button; every other
        /// state gets the pause look.
        /// </summary>
        public void InitialData(FileTransferInf ftfi)
        {
            this.FileTransferInf = ftfi;
            if (ftfi.FileTransferState == FileTransferState.Pending)
            {          
                ShowPlaye();
                btnPauseShowMethod();
            }
            else
            {             
                ShowPause();
            }         
            this.lblFileName.Text = FileTransferInf.Title;
            // This placeholder size text stays until the first progress tick or the Complete
            // branch below replaces it.
            this.lblFileSize.Text = "未获取";
            this.fileTransfersBar.FileSize = FileTransferInf.RemoteFileSize;
            TransferProgressInvoke = new TransferInvoke(UpdateControlProgress);
            TransferCompleteInvoke = new TransferInvoke(UpdateControlComplete);
            this.FileTransferInf.Transfer.TransferProgress += new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
            this.FileTransferInf.Transfer.TransferComplete += new EventHandler<TransferCompleteEventArgs>(Transfer_TransferComplete);
            _ITransferHelper.TransferTaskCompeleted += new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskCompeleted);
            _ITransferHelper.TransferTaskResume += new EventHandler<TransferTaskEventArgs>(_ITransferHelper_TransferTaskResume);
            // If reading the live transfer values throws, the exception is swallowed and the bar
            // keeps RemoteFileSize set just above.
            try
            {
                fileTransfersBar.FileSize = FileTransferInf.Transfer.BytesTotalNeedTransferred;
                fileTransfersBar.TotalTransfersSize = FileTransferInf.Transfer.Transfered;
            }
            catch (Exception)
            {
               
            }

            // For a finished transfer, the bar is filled to RemoteFileSize and the formatted size
            // replaces the placeholder text.
            if (ftfi.FileTransferState == FileTransferState.Complete)
            {
                //完成
                ShowComplete();
                fileTransfersBar.FileSize = FileTransferInf.RemoteFileSize;
                fileTransfersBar.TotalTransfersSize = fileTransfersBar.FileSize;
                lblFileSize.Text =SizeHelper.GetText( fileTransfersBar.FileSize);
            }
        }

        /// <summary>
        /// The helper raises this event for every task, so only a reference match on
        /// FileTransferInf switches this row. Invoke waits until ShowPause has run on the UI
        /// thread.
        /// </summary>
        void _ITransferHelper_TransferTaskResume(object sender, TransferTaskEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if(this.FileTransferInf == e.FileTransferInf)
                this.Invoke((Action)ShowPause);
            }
        }
        
        /// <summary>
        /// No filter is needed here, because this handler is attached only to this row's own
        /// Transfer.
        /// </summary>
        void Transfer_TransferComplete(object sender, TransferCompleteEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(TransferCompleteInvoke, sender, e);
            }
        }

        /// <summary>
        /// Completion reported by the helper is filtered by FileTransferInf. Both completion paths
        /// end in UpdateControlComplete.
        /// </summary>
        void Instance_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.FileTransferInf == e.FileTransferInf)
                    this.Invoke(TransferCompleteInvoke, sender, e);
            }

        }

        /// <summary>
        /// Invoke passes the event args through as the data argument of UpdateControlProgress, and
        /// the raising thread blocks until the UI update finishes.
        /// </summary>
        void Transfer_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            if (this.IsHandleCreated)
                this.Invoke(TransferProgressInvoke, sender, e);
        }

        void UpdateControlComplete(object sender, object data)
        {
            //完成了
            ShowComplete();
        }
        /// <summary>
        /// lblShowCompleted sits in the same panel as the button and takes its place.
        /// UpdateControlProgress hides the label again if progress arrives later.
        /// </summary>
        public void ShowComplete()
        {
            this.lblremaintime.Text = "";
            this.lblSpeed.Text = "";
            this.btnPause.Visible = false;
            this.lblShowCompleted.Visible = true;
        }

        void btnPauseShowMethod()
        {
            // The target method is passed by name as a string. Renaming btnPauseShow or
            // btnPauseShow_selbevex will not be caught by the compiler.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this,"btnPauseShow");
        }
        /// <summary>
        /// This variant enables the button for every product.
        /// </summary>
        void btnPauseShow()
        {
            this.btnPause.Enabled = true;
        }
        /// <summary>
        /// With a null FileTransferInf, as in the constructor call, this variant enables the
        /// button.
        /// </summary>
        void btnPauseShow_selbevex()
        {
            if (this.FileTransferInf != null &&  this.FileTransferInf.fileTransferProduct == FileTransferProduct.App_yixunketang)
                this.btnPause.Enabled = false;
            else
                this.btnPause.Enabled = true;
        }
        
        /// <summary>
        /// While the button is hidden after ShowComplete, or for App_yixunketang, each tick runs
        /// the branch check again.
        /// </summary>
        void UpdateControlProgress(object sender,object data)
        {
            if (!btnPause.Visible || FileTransferInf.fileTransferProduct == FileTransferProduct.App_yixunketang)
            {
                btnPauseShowMethod();
            }
            if (lblShowCompleted.Visible)
            {
                lblShowCompleted.Visible = false;
            }
            // Each progress tick enables the button again, except for App_yixunketang: there the
            // branch method above has decided, and its choice stands.
            if (FileTransferInf.fileTransferProduct != FileTransferProduct.App_yixunketang)
                this.btnPause.Enabled = true;            
            TransferProgressEventArgs tpe = data as TransferProgressEventArgs;
            fileTransfersBar.FileSize = tpe.BytesTotalNeedTransferred;
            fileTransfersBar.TotalTransfersSize = tpe.BytesTransferred;
            lblFileSize.Text = SizeHelper.GetText(tpe.BytesTotalNeedTransferred);
            lblSpeed.Text = string.Format("{0}/s", SizeHelper.GetText(tpe.BytesPerSecond));
            // The estimate assumes the average rate so far holds: remain × elapsed / transferred.
            // Example: 100 MB total with 25 MB done in 10 s gives 75 × 10 / 25 = 30 s, shown as
            // "00:00:30".
            long remain = tpe.BytesTotalNeedTransferred - tpe.BytesTransferred;
            int timesecond = (int)(remain * tpe.ElapsedTime.TotalSeconds / tpe.BytesTransferred) ;
            int hour = timesecond / 3600;
            int min=(timesecond-hour*3600)/60;
            int sec = timesecond-hour*3600-min*60;
            // A seconds part of zero or less shows as 1. For example, 120 s gives hour 0, min 2,
            // sec 0, which is shown as "00:02:01".
            if (!(sec > 0))
            {
                sec = 1;
            }
            // Prefixing "00" and keeping the last two characters pads to two digits: 5 becomes
            // "05". An hour value of 123 would show as "23".
            string shour = "00" + hour.ToString();
            shour = shour.Substring(shour.Length - 2, 2);
            string smin = "00" + min.ToString();
            smin = smin.Substring(smin.Length - 2, 2);
            string ssec = "00" + sec.ToString();
            ssec = ssec.Substring(ssec.Length - 2, 2);
            lblremaintime.Text = string.Format("{0}:{1}:{2}", shour, smin, ssec);
            // Once transferred equals total, the checkbox is unchecked and disabled, so a finished
            // row cannot stay selected.
            if (fileTransfersBar.FileSize == fileTransfersBar.TotalTransfersSize)
            {               
                cbxSelect.Enabled = false;
                if (cbxSelect.Checked)
                {
                    cbxSelect.Checked = false;
                }
            }
        }

        /// <summary>
        /// The button is disabled at once so it can't be clicked twice. The caption set by
        /// ShowPause means running, so that branch pauses; any other caption resumes. Pausing
        /// starts a one-second poll that re-enables the button once the state reaches Pending,
        /// while resuming runs the branch check straight away.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            this.btnPause.Enabled = false;
            if (this.btnPause.Text == "暂停")
            {
                if (this.FileTransferInf != null && FileTransferInf.Transfer != null)
                {
                    _ITransferHelper.PauseTransfer(FileTransferInf);
                }
                ShowPlaye();
                _PauseTimer.Interval = 1000;
                // Each pause adds one Tick handler, and _PauseTimer_Tick removes it once it sees
                // Pending.
                _PauseTimer.Tick += new EventHandler(_PauseTimer_Tick);
                _PauseTimer.Enabled = true;

            }
            else
            {
                if (this.FileTransferInf != null && FileTransferInf.Transfer != null)
                {
                    _ITransferHelper.ResumeTransfer(FileTransferInf);
                }
                ShowPause();
                btnPauseShowMethod();
            }
        }

        /// <summary>
        /// A Windows Forms Timer ticks on the UI thread, so its handler can touch the controls
        /// directly.
        /// </summary>
        Timer _PauseTimer = new Timer();
        /// <summary>
        /// Until FileTransferInf reports Pending, the timer keeps ticking and the button stays
        /// disabled.
        /// </summary>
        void _PauseTimer_Tick(object sender, EventArgs e)
        {
            if(FileTransferInf !=null && FileTransferInf.FileTransferState == FileTransferState.Pending)
            {
                _PauseTimer.Enabled = false;
                _PauseTimer.Tick -= new EventHandler(_PauseTimer_Tick);
                btnPauseShowMethod();
            }
        }
        /// <summary>
        /// Sets the caption that btnPause_Click compares against. The status icon is the download
        /// one only for Download; every other direction, and a null FileTransferInf, gets the
        /// upload icon. The queued text in the speed label stays until a progress tick overwrites
        /// it.
        /// </summary>
        public void ShowPause()
        {
            btnPause.NormalImage = ImageResource.download_pause_up;
            btnPause.HoverImage = ImageResource.download_pause_over;
            btnPause.DownImage = ImageResource.download_pause_down;
            btnPause.SelectedImage = ImageResource.download_pause_down;
            btnPause.Text = "暂停";
            if (this.FileTransferInf != null && FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
            {
                pbxStatus.Image = ImageResource.download_downloadgreen;
            }
            else
            {
                pbxStatus.Image = ImageResource.download_uploadgreen;
            }
            lblremaintime.Text = "";
            lblSpeed.Text = "排队中";
        }
        
        /// <summary>
        /// The start caption makes the next click resume; the status icon shows the pause image.
        /// </summary>
        public void ShowPlaye()
        {
            btnPause.NormalImage = ImageResource.download_play_up;
            btnPause.HoverImage = ImageResource.download_play_over;
            btnPause.DownImage = ImageResource.download_play_down;
            btnPause.SelectedImage = ImageResource.download_play_down;
            btnPause.Text = "开始";
            pbxStatus.Image = ImageResource.download_pause_up;
            lblremaintime.Text = "";
            lblSpeed.Text = "暂停中";
        }

        /// <summary>
        /// RemoveEvent detaches only the progress handler, and only when both FileTransferInf and
        /// its Transfer are set.
        /// </summary>
        void RemoveEvent()
        {
            if (this.FileTransferInf != null && FileTransferInf.Transfer != null)
            {
                this.FileTransferInf.Transfer.TransferProgress -= new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
            }
        }

        #endregion

        /// <summary>
        /// Copies the control's width to the row table on every size change, so the cells follow
        /// the control.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            tableLayoutPanelContent.Width = Width;
        }
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// InitialData sets this field, and DisposeReferce clears it. The helper event handlers
        /// compare it by reference.
        /// </summary>
        public ICore.ITransfer.FileTransferInf FileTransferInf = null;
        /// <summary>
        /// Removing a handler with a new delegate works because the delegate matches the one added:
        /// the same method on the same instance. After the unsubscribes, every reference, the
        /// designer's controls among them, is set to null.
        /// </summary>
        void DisposeReferce()
        {
            if (this.FileTransferInf != null && FileTransferInf.Transfer != null)
            {
                this.FileTransferInf.Transfer.TransferProgress -= new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
                this.FileTransferInf.Transfer.TransferComplete -= new EventHandler<TransferCompleteEventArgs>(Transfer_TransferComplete);
                _ITransferHelper.TransferTaskCompeleted -= new EventHandler<TransferTaskEventArgs>(Instance_TransferTaskCompeleted);            
            }
            this.FileTransferInf =null;
            this.TransferProgressInvoke = null;
            this.TransferCompleteInvoke =null;
            _iTransferHelper = null;
            tableLayoutPanelContent = null;
            pnlPause = null;
            lblSpeed = null;
            lblremaintime = null;
            pnlProgress = null;
            lblFileSize = null;
            pnlstatus = null;
            pnlSelected = null;
            lblFileName = null;
            fileTransfersBar = null;
            pbxStatus = null;
            cbxSelect = null;
            btnPause = null;
            this.lblShowCompleted = null;
        }

        /// <summary>
        /// Designer components are disposed first. base.Dispose then raises Disposed, which runs
        /// DisposeReferce, and RemoveEvent runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            RemoveEvent();

        }
    }
}
