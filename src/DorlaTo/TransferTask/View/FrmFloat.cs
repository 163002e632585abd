/*
 * Shows a small borderless, always-on-top window that cycles through the active transfers, showing
 * each title, its speed or state, and a progress fill across the background. Transfer-helper
 * events rebuild the list from downloads and titled uploads. A start event shows the window, and
 * completion, cancel or delete hides it once the list is empty. Three timers drive it: sTimer
 * starts a title slide every 8 s, ScrollTimer moves the titles 2 px per 200 ms and then switches
 * to the next transfer, and DrawTimer repaints every 200 ms. Progress comes only from the current
 * transfer's TransferProgress events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Unity;
using MyDownloader.Core;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Common.Res;
using DorlaTo.TransferTool.Model.Transfer;
using DorlaTo.Platform.ICore;

namespace DorlaTo.TransferTask.View
{
    public partial class FrmFloat : FrmViewBase
    {
        /// <summary>
        /// These four points serve only the drag handlers and hold screen coordinates, since mouse
        /// positions come from Control.MousePosition.
        /// </summary>
        private Point ptMouseCurrentPos;//起始位置
        private Point ptMouseNewPos;//新的位置
        private Point ptFormPos;//窗体位置
        private Point ptFormNewPos;//窗体新的位置 
        /// <summary>
        /// Holds the index that SetTransfer will take next, not the one on screen; SetTransfer
        /// reads it and then advances it with wrap-around.
        /// </summary>
        private int currentIndex;//当前下载任务

        /// <summary>
        /// True from a left-button press until its release; MouseMove moves the window only while
        /// it is set.
        /// </summary>
        private bool blnMouseDown = false;
        /// <summary>
        /// These offsets match each control's Left after SetPoint (icon 10, labels 30, link 140)
        /// and are subtracted from pross to turn a form x into control-local x.
        /// </summary>
        private const int icon_left = 10;
        private const int lbl_left = 30;
        private const int link_left = 140;
        /// <summary>
        /// Progress fill width in form pixels, from 0 up to the form width; for example, half done
        /// on a 210-px form gives 105.
        /// </summary>
        private int pross = 0;
        /// <summary>
        /// Vertical offset of the current title in lblCurrent; the next title is drawn one label
        /// height above it, so raising scrolly slides both down.
        /// </summary>
        private int scrolly = 0;
        private long Rate = 0;
        private Color prossColor = System.Drawing.ColorTranslator.FromHtml("#b1e974");
        private Color bgColor = System.Drawing.ColorTranslator.FromHtml("#fdf9e7"); 
        private static ILog _logger = log4net.LogManager.GetLogger("TransferTask.FrmFloat");

        /// <summary>
        /// Created on first read, so the property never returns null.
        /// </summary>
        private List<FileTransferInf> _fileTransferInfList;
        private List<FileTransferInf> FileTransferInfList 
        {
            get 
            {
                if (_fileTransferInfList == null) 
                {
                    _fileTransferInfList = new List<FileTransferInf>();
                }
                return _fileTransferInfList;
            }
            set 
            {
                _fileTransferInfList = value;
            }
        }
        /// <summary>
        /// Set only by SetTransfer; the draw methods dereference both, and DrawTimer is first
        /// enabled in SetTransfer after both are assigned.
        /// </summary>
        private FileTransferInf CurrentTransfer;
        private FileTransferInf NextTransfer;

        /// <summary>
        /// Resolved once from the Unity container by the name "TransferHelper"; AddEvent reads the
        /// backing field directly after the property's first access has filled it.
        /// </summary>
        private ITransferHelper _iTransferHelper = null;
        private ITransferHelper _ITransferHelper
        {
            get
            {
                if (_iTransferHelper == null)
                {
                    _iTransferHelper = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                }
                return _iTransferHelper; 
            }
        }

        /// <summary>
        /// Events are subscribed here, not on Load, so list changes are tracked even while the
        /// window is hidden. User paint with double buffering suits the manual drawing below.
        /// </summary>
        public FrmFloat()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            hideBase();
            this.Height = 68;
            this.Width = 210;
            AddEvent();
        }

        /// <summary>
        /// Places the window, resets the rotation to the first item and either starts cycling or
        /// hides when nothing is transferring.
        /// </summary>
        private void FrmFloat_Load(object sender, EventArgs e)
        {
            SetPoint();
            TopMost = true;
            currentIndex = 0;
            StartTimer();
        }

        /// <summary>
        /// Reapplies the cut-corner region on every paint so it follows the current size. The fill
        /// rectangle reaches one pixel past each edge so no border shows. Errors are only logged.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g;
                g = e.Graphics;
                g.InterpolationMode = InterpolationMode.Low;
                GraphicsPath Path = CreatePath(this.Width, this.Height);
                this.Region = new Region(Path);
                Rectangle TestRec = new Rectangle(-1, -1, this.Width + 2, this.Height + 2);
                using (Brush b = new SolidBrush(bgColor))
                {
                    g.FillRectangle(b, TestRec);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("绘制窗体出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Cancel, completed and deleted all share one handler, which rebuilds the list and hides
        /// the window if it emptied.
        /// </summary>
        private void AddEvent()
        {
            _ITransferHelper.TransferTaskStarted += new EventHandler<TransferTaskEventArgs>(_iTransferHelper_TransferTaskStarted);
            _ITransferHelper.TransferTaskCancel += new EventHandler<TransferTaskEventArgs>(_iTransferHelper_TransferTaskCompeleted);
            _iTransferHelper.TransferTaskCompeleted += new EventHandler<TransferTaskEventArgs>(_iTransferHelper_TransferTaskCompeleted);
            _iTransferHelper.TransferTaskDeleted += new EventHandler<TransferTaskEventArgs>(_iTransferHelper_TransferTaskCompeleted);
        }

        private void hideBase()
        {
            btnClose.Visible = false;
            btnMax.Visible = false;
            btnMin.Visible = false;
            pnlButtons.Visible = false;
            pnlTitle.Visible = false;
        }

        /// <summary>
        /// Puts the window 10 px from the top with its left edge at the middle of the primary
        /// screen's width, and moves the controls into the compact 210x68 layout instead of the
        /// designer positions.
        /// </summary>
        private void SetPoint()
        {
            this.Top = icon_left;
            this.Left = Screen.PrimaryScreen.Bounds.Width / 2;
            pnlTitle.Visible = false;
            lblTitle.Visible = false;
            picIcon.Left = icon_left;
            picIcon.Top = icon_left;
            lblCurrent.Top = icon_left;
            lblCurrent.Left = lblSpeed.Left = lbl_left;
            lblSpeed.Top = 45;
            linkbtn.Top = 45;
            linkbtn.Left = link_left;
            _logger.Debug("设置控件位置");
        }

        /// <summary>
        /// Calling sTimer_Tick directly starts the first slide at once instead of after the 8 s
        /// interval.
        /// </summary>
        private void StartTimer()
        {
            try
            {
                if (FileTransferInfList.Count > 0)
                {
                    SetTransfer();
                    sTimer.Start();
                    sTimer_Tick(null, EventArgs.Empty);
                }
                else
                {
                    HideForm();
                }
                _logger.Debug("启动计时器：StartTimer");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }

        #region 绘制图标
        /// <summary>
        /// Draws the progress portion that falls over the icon, then the upload or download image.
        /// For example, pross 18 gives an 8-px fill, because the icon starts at x 10.
        /// </summary>
        private void DrawIcon()
        {
            Graphics g = this.picIcon.CreateGraphics();
            g.Clear(bgColor);
            if (pross > icon_left)
            {
                Rectangle rect = new Rectangle(0, 0, pross - icon_left, this.picIcon.Height);//Width－Height这个方向绘制进度条  
                Rectangle rect1 = new Rectangle(0, 0, this.picIcon.Width - pross - icon_left, this.picIcon.Height);
                using (Brush b1 = new SolidBrush(prossColor)) { g.FillRectangle(b1, rect); }
                using (Brush b2 = new SolidBrush(bgColor)) { g.FillRectangle(b2, rect1); }
            }
            else
            {
                Rectangle rect = new Rectangle(0, 0, this.picIcon.Width, this.picIcon.Height);//Width－Height这个方向绘制进度条 
                using (Brush b1 = new SolidBrush(bgColor)) { g.FillRectangle(b1, rect); }
            }
            Image img = ImageResource.download_download;
            if (CurrentTransfer.FileTransferDirection == FileTransferDirection.Upload)
            {
                img = ImageResource.download_upload;
            }
            g.DrawImage(img, 0, 0, 16, 16);
            g.Dispose();
        }
        #endregion

        #region 绘制Label
        /// <summary>
        /// Downloads in queued, reconnecting, stopping or stopped states get a status text instead
        /// of a speed and have pross zeroed. Uploads do the same when the total size is 0 (queued)
        /// or the user paused. Because DrawTimer_Tick runs the form fill and DrawIcon before this,
        /// a zeroed pross reaches DrawLink in the same tick and the rest on the next tick, unless a
        /// progress event sets it again.
        /// </summary>
        private void DrawLabel()
        {
            Font f = this.lblCurrent.Font;
            Graphics g = this.lblCurrent.CreateGraphics();
            Graphics g1 = this.lblSpeed.CreateGraphics();
            g.Clear(bgColor);
            g1.Clear(bgColor);
            // The default text is the rate formatted by SizeHelper with "/s" appended; it stays
            // only when no state case below replaces it.
            string rateText = string.Format("{0}/s", SizeHelper.GetText(Rate));

            if (CurrentTransfer.FileTransferDirection == FileTransferDirection.Download)
            {
                Downloader d = CurrentTransfer.Transfer as Downloader;
                if (d != null)
                {
                    switch (d.State)
                    {
                        case DownloaderState.Exist:
                        case DownloaderState.Ready:
                        case DownloaderState.Connecting:
                            pross = 0;
                            rateText = "排队中";
                            break;
                        case DownloaderState.Waiting:
                            pross = 0;
                            rateText = "等待重新连接";
                            break;
                        case DownloaderState.Downloading:
                            break;
                        case DownloaderState.Stoping:
                            pross = 0;
                            rateText = "正在暂停...";
                            break;
                        case DownloaderState.Stoped:
                            pross = 0;
                            rateText = "暂停中";
                            break;
                        case DownloaderState.Merging:
                            break;
                        case DownloaderState.Failed:
                            break;
                        default:
                            break;
                    }
                }
            }
            else 
            {
                if (CurrentTransfer.Transfer.BytesTotalNeedTransferred == 0)
                {
                    pross = 0;
                    rateText = "排队中";
                }

                if (CurrentTransfer.UserPause)
                {
                    pross = 0;
                    rateText = "暂停中";
                }
            }

            // One fill width, shifted by the labels' 30-px offset, is used for both labels; pross
            // 100 gives 70 px in each.
            if (pross > lbl_left)
            {
                using (Brush b1 = new SolidBrush(prossColor))
                {
                    Rectangle rect1 = new Rectangle(0, 0, pross - lbl_left, lblCurrent.Height);//Width－Height这个方向绘制进度条  
                    g.FillRectangle(b1, rect1);
                    Rectangle rect2 = new Rectangle(0, 0, pross - lbl_left, lblSpeed.Height);//Width－Height这个方向绘制进度条  
                    g1.FillRectangle(b1, rect2);
                }
            }
            using (Brush b = new SolidBrush(lblCurrent.ForeColor))
            {
                // The next title sits one label height above the current one, so after a full
                // slide it occupies the spot the current title held.
                g.DrawString(CurrentTransfer.Title, f, b, new PointF(0, scrolly));
                g.DrawString(NextTransfer.Title, f, b, new PointF(0, scrolly - lblCurrent.Height));
                g1.DrawString(rateText, lblSpeed.Font, b, new PointF(0, 0));
            }
            g.Dispose();
            g1.Dispose();
        }
        #endregion

        #region 绘制Link
        /// <summary>
        /// The link sits at x 140, so pross 170 fills 30 px behind its text.
        /// </summary>
        private void DrawLink()
        {
            Graphics g2 = this.linkbtn.CreateGraphics();
            g2.Clear(bgColor);
            if (pross > linkbtn.Left)
            {
                Rectangle rect1 = new Rectangle(0, 0, pross - linkbtn.Left, linkbtn.Height);//Width－Height这个方向绘制进度条  
                Rectangle rect2 = new Rectangle(0, 0, linkbtn.Width - linkbtn.Left - pross, linkbtn.Height);//Width－Height这个方向绘制进度条 
                using (Brush b1 = new SolidBrush(prossColor)) { g2.FillRectangle(b1, rect1); }
                using (Brush b1 = new SolidBrush(bgColor)) { g2.FillRectangle(b1, rect2); }
            }

            using (Brush b2 = new SolidBrush(linkbtn.ForeColor))
            {
                g2.DrawString(linkbtn.Text, linkbtn.Font, b2, new PointF(0, 0));
            }
            g2.Dispose();
        }
        #endregion

        /// <summary>
        /// Unhooking the previous transfer first keeps pross fed by only the transfer on screen.
        /// For example, with three items and currentIndex 2, Current becomes item 2 and Next item
        /// 0; with one item both are the same. pross is not reset here, so the previous fill stays
        /// until the new transfer reports progress.
        /// </summary>
        private void SetTransfer() 
        {
            if (FileTransferInfList.Count > 0)
            {
                if (CurrentTransfer != null && CurrentTransfer.Transfer != null)
                {
                    CurrentTransfer.Transfer.TransferProgress -= new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
                }
                CurrentTransfer = FileTransferInfList[currentIndex];
                if (currentIndex == FileTransferInfList.Count - 1)
                {
                    currentIndex = 0;
                }
                else
                {
                    currentIndex++;
                }
                NextTransfer = FileTransferInfList[currentIndex];
                if (!DrawTimer.Enabled)
                {
                    DrawTimer.Enabled = true;
                    DrawTimer.Start();
                }
                CurrentTransfer.Transfer.TransferProgress += new EventHandler<TransferProgressEventArgs>(Transfer_TransferProgress);
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then rebuilds the list with downloads first and uploads with
        /// a non-blank title after. Setting currentIndex to the last item makes the next
        /// SetTransfer show that item, with item 0 as Next.
        /// </summary>
        private void SetFileList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(SetFileList));
                return;
            }
            FileTransferInfList.Clear();
            FileTransferInfList.AddRange(_iTransferHelper.FileTransferInfList);
            FileTransferInfList.AddRange(_iTransferHelper.UploadFileTransferInfList.Where(d => !string.IsNullOrWhiteSpace(d.Title)));
            if (FileTransferInfList.Count > 0)
            {
                currentIndex = FileTransferInfList.Count - 1;
            }
        }

        /// <summary>
        /// StartTimer runs before Show, so Current and Next are set before the first repaint.
        /// </summary>
        private void ShowForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { ShowForm(); }));
            }
            else
            {
                StartTimer();
                this.Show();
            }
            
        }

        /// <summary>
        /// Hides only when the list is empty; otherwise the call does nothing and the rotation goes
        /// on.
        /// </summary>
        private void HideForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { HideForm(); }));
            }
            else
            {
                if (FileTransferInfList.Count == 0)
                {
                    DrawTimer.Stop();
                    ScrollTimer.Stop();
                    sTimer.Stop();
                    this.Hide();
                }
            }         
        }

        #region 成形窗体设计
        /// <summary>
        /// Builds an outline whose corners are cut in small steps within 5 px of each edge, listed
        /// clockwise from the left edge at y 5. On a 210x68 form the top edge runs from (5,0) to
        /// (205,0).
        /// </summary>
        private static GraphicsPath CreatePath(int width, int height)
        {
            List<Point> polygonPoints = new List<Point>();
            polygonPoints.Add(new Point(0, 5));
            polygonPoints.Add(new Point(1, 5));
            polygonPoints.Add(new Point(1, 4));
            polygonPoints.Add(new Point(1, 3));
            polygonPoints.Add(new Point(2, 3));
            polygonPoints.Add(new Point(2, 2));
            polygonPoints.Add(new Point(3, 2));
            polygonPoints.Add(new Point(3, 1));
            polygonPoints.Add(new Point(4, 1));
            polygonPoints.Add(new Point(5, 1));
            polygonPoints.Add(new Point(5, 0));
            polygonPoints.Add(new Point(width - 5, 0));
            polygonPoints.Add(new Point(width - 5, 1));
            polygonPoints.Add(new Point(width - 3, 1));
            polygonPoints.Add(new Point(width - 3, 2));
            polygonPoints.Add(new Point(width - 2, 2));
            polygonPoints.Add(new Point(width - 2, 3));
            polygonPoints.Add(new Point(width - 1, 3));
            polygonPoints.Add(new Point(width - 1, 5));
            polygonPoints.Add(new Point(width, 5));
            polygonPoints.Add(new Point(width, height - 5));
            polygonPoints.Add(new Point(width - 1, height - 5));
            polygonPoints.Add(new Point(width - 1, height - 3));
            polygonPoints.Add(new Point(width - 2, height - 3));
            polygonPoints.Add(new Point(width - 2, height - 2));
            polygonPoints.Add(new Point(width - 3, height - 2));
            polygonPoints.Add(new Point(width - 3, height - 1));
            polygonPoints.Add(new Point(width - 5, height - 1));
            polygonPoints.Add(new Point(width - 5, height));
            polygonPoints.Add(new Point(5, height));
            polygonPoints.Add(new Point(5, height - 1));
            polygonPoints.Add(new Point(3, height - 1));
            polygonPoints.Add(new Point(3, height - 2));
            polygonPoints.Add(new Point(2, height - 2));
            polygonPoints.Add(new Point(2, height - 3));
            polygonPoints.Add(new Point(1, height - 3));
            polygonPoints.Add(new Point(1, height - 5));
            polygonPoints.Add(new Point(0, height - 5));
            Point[] polygon = polygonPoints.ToArray();
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(polygon);
            return gp;
        }
        #endregion

        //MouseDown事件
        private void FrmFloat_MouseDown(object sender, MouseEventArgs e)
        {
            // Records where the drag starts in screen coordinates together with the window
            // position.
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = true;
                ptMouseCurrentPos = Control.MousePosition;
                ptFormPos = Location;
            }
        }

        //MouseMove事件
        private void FrmFloat_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the window by the mouse's screen delta and rebases both points, so each move
            // applies only the step since the last one. For example, a move from (500,20) to
            // (510,25) with the window at (960,10) puts it at (970,15).
            if (blnMouseDown)
            {
                ptMouseNewPos = Control.MousePosition;
                ptFormNewPos.X = ptMouseNewPos.X - ptMouseCurrentPos.X + ptFormPos.X;
                ptFormNewPos.Y = ptMouseNewPos.Y - ptMouseCurrentPos.Y + ptFormPos.Y;
                this.Location = ptFormNewPos;
                ptFormPos = ptFormNewPos;
                ptMouseCurrentPos = ptMouseNewPos;
            }
        }

        //MouseUp事件
        private void FrmFloat_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button ends a drag, matching MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = false;
            }
        }

        /// <summary>
        /// With the 25-px label from the designer, scrolly climbs by 2 to 26, then the next tick
        /// resets it, switches to the next transfer and stops until sTimer starts another slide.
        /// </summary>
        private void ScrollTimer_Tick(object sender, EventArgs e)
        {
            //每隔一段时间，控件向上浮动
            if (scrolly < lblCurrent.Height)
            {
                scrolly += 2;
            }
            else
            {
                scrolly = 0;
                SetTransfer();
                ScrollTimer.Stop();
            }
        }

        /// <summary>
        /// Painting with CreateGraphics bypasses OnPaint, so each tick fills the form's left pross
        /// pixels with the progress colour and the rest with the background, then redraws the child
        /// controls over it. For example, pross 105 on 210 px fills the left half.
        /// </summary>
        private void DrawTimer_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => {
                Rectangle rect = new Rectangle(0, 0, pross, this.Height);//Width－Height这个方向绘制进度条 
                Rectangle rect1 = new Rectangle(pross, 0, this.Width - pross, this.Height);//Width－Height这个方向绘制进度条 
                using (Graphics gf = this.CreateGraphics())
                using (Brush b1 = new SolidBrush(prossColor)) using (Brush b2 = new SolidBrush(bgColor))
                {
                    gf.FillRectangle(b1, rect);
                    gf.FillRectangle(b2, rect1);
                }
                DrawIcon();
                DrawLabel();
                DrawLink();
            }));
        }

        /// <summary>
        /// Runs every 8 s and takes the first scroll step at once rather than waiting 200 ms.
        /// </summary>
        private void sTimer_Tick(object sender, EventArgs e)
        {
            this.ScrollTimer.Enabled = true;
            this.ScrollTimer.Start();
            ScrollTimer_Tick(null, EventArgs.Empty);
        }

        private void _iTransferHelper_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            SetFileList();
            HideForm();
        }

        /// <summary>
        /// ShowForm is needed only when hidden, since a visible window already cycles and picks up
        /// the rebuilt list on its next switch.
        /// </summary>
        private void _iTransferHelper_TransferTaskStarted(object sender, TransferTaskEventArgs e)
        {
            SetFileList();
            if (!this.Visible)
            {
                this.ShowForm();
            }
        }

        /// <summary>
        /// The IsHandleCreated check skips updates before the window has a handle, when Invoke
        /// cannot run. Multiplying before dividing keeps the integer result from dropping to 0; for
        /// example, 300 of 1000 bytes on a 210-px form gives 63. A zero total leaves pross
        /// unchanged.
        /// </summary>
        private void Transfer_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new Action(() => { 
                    this.Rate = e.BytesPerSecond;
                    if (e.BytesTotalNeedTransferred > 0)
                    {
                        this.pross = (int)(this.Width * e.BytesTransferred / e.BytesTotalNeedTransferred);
                    }
                }));            
            }
        }

        /// <summary>
        /// Asks the main view service to act as if the entry keyed "moduleTransferTask" had been
        /// clicked.
        /// </summary>
        private void linkbtn_Click(object sender, EventArgs e)
        {
            string moduleTransferTask = "moduleTransferTask";
            IMainViewService iMainService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            iMainService.PerformClick(moduleTransferTask);
        }

        /// <summary>
        /// lblCurrent truncates long titles with an ellipsis, so the tooltip shows the full title
        /// of the transfer on screen; the 500000 ms pop delay keeps it up while hovering.
        /// </summary>
        private void FrmFloat_MouseEnter(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(lblCurrent, CurrentTransfer.Title);
            this.toolTip1.Active = true;
            this.toolTip1.AutoPopDelay = 500000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
        }

        private void FrmFloat_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.Active = false;
        }
    }
}
