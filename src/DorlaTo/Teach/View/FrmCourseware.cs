/*
 * Hosts a browser-based courseware editor page in a borderless, maximized window with a custom
 * title bar for dragging, minimizing, maximizing and closing. The form and the page talk through
 * JSON messages. The page posts "ready", "init", "save", "hasUnsavedModification", "playback" and
 * "handwriting" messages, which the handler turns into state changes, new windows or further
 * messages back to the page. The mbeState, close and OnHasUnSaved fields carry the close-and-save
 * handshake across these asynchronous replies. Image, event and binding setup run through
 * overridden hooks of the base form, and the Disposed handler undoes the images and event
 * subscriptions.
 */
using DorlaTo.Platform.Core.Browser;
using App = DorlaTo.Platform.Core.App;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.BlackBord;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Json;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Teach.VModel;
using log4net;

namespace DorlaTo.Teach.View
{
    public class FrmCourseware : FrmCoursewareDesign
    {
        /// <summary>
        /// Upper bound in pixels for the width of an inserted handwriting image; wider captures are
        /// scaled down proportionally before being sent to the page.
        /// </summary>
        private const double MAX_HANDWIRTING_WIDTH = 800;

        #region 窗体变量
        private System.ComponentModel.IContainer components;
        private Panel pnlTitle;
        private Label lblTitle;
        private Panel pnlBtns;
        private ImageButton btnMin;
        private ImageButton btnMax;
        private ImageButton btnClose;
        private Panel pnlWeb;
        /// <summary>
        /// Created in InitWebView; every message to the editor page goes through PostWebPageMessage
        /// on this instance.
        /// </summary>
        private IBrowser web_view;  //课件视图
        /// <summary>
        /// Cursor position inside pnlTitle at left-button press; MouseMove subtracts it from the
        /// current cursor position to get the drag offset.
        /// </summary>
        private Point downPoint;    //标题栏拖动按下的位置
        enum MBEState
        {
            None,           // 初始
            Ready,          // 加载完毕
            Initialized,    // 初始化
            Failed,         //加载失败
            Saved           // 保存
        }
        /// <summary>
        /// Set by the constructors and by the "ready", "init" and "save" replies from the page;
        /// nothing in this form reads it back.
        /// </summary>
        private MBEState mbeState;
        FrmPlayer player;      //播放页面
        /// <summary>
        /// Non-null while a handwriting board is open, so a second "handwriting" request is ignored
        /// until the board closes.
        /// </summary>
        FrmBlackbordCeping blackboard;

        private delegate void HasUnSaved(bool has);
        /// <summary>
        /// Assigned on each close-button click and invoked when the page answers
        /// "hasUnsavedModification".
        /// </summary>
        private HasUnSaved OnHasUnSaved;
        /// <summary>
        /// Set once the user chooses to save on close, so the following "save" reply disposes the
        /// form after saving.
        /// </summary>
        private bool close;
        #endregion

        #region 设计器代码
        /// <summary>
        /// Disposes designer components before handing off to the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title bar (buttons docked right, label centred later) and the fill-docked
        /// panel that hosts the browser view.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnMin = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnMax = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnClose = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlWeb = new System.Windows.Forms.Panel();
            this.pnlTitle.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlTitle.Controls.Add(this.pnlBtns);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(849, 26);
            this.pnlTitle.TabIndex = 0;
            // 
            // pnlBtns
            // 
            this.pnlBtns.Controls.Add(this.btnMin);
            this.pnlBtns.Controls.Add(this.btnMax);
            this.pnlBtns.Controls.Add(this.btnClose);
            this.pnlBtns.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBtns.Location = new System.Drawing.Point(741, 0);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Size = new System.Drawing.Size(108, 26);
            this.pnlBtns.TabIndex = 1;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.IsSelected = false;
            this.btnMin.Location = new System.Drawing.Point(3, 3);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(34, 20);
            this.btnMin.TabIndex = 2;
            this.btnMin.Text = "imageButton3";
            // 
            // btnMax
            // 
            this.btnMax.BackColor = System.Drawing.Color.Transparent;
            this.btnMax.IsSelected = false;
            this.btnMax.Location = new System.Drawing.Point(37, 3);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(34, 20);
            this.btnMax.TabIndex = 1;
            this.btnMax.Text = "imageButton2";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.IsSelected = false;
            this.btnClose.Location = new System.Drawing.Point(71, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(34, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "imageButton1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblTitle.Location = new System.Drawing.Point(319, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(119, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "第三章自然界的水";
            // 
            // pnlWeb
            // 
            this.pnlWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWeb.Location = new System.Drawing.Point(0, 26);
            this.pnlWeb.Name = "pnlWeb";
            this.pnlWeb.Size = new System.Drawing.Size(849, 473);
            this.pnlWeb.TabIndex = 1;
            // 
            // FrmCourseware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 499);
            this.Controls.Add(this.pnlWeb);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCourseware";
            this.Text = "FrmCourseware";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlBtns.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Overload resolution picks the single-argument constructor here, because C# prefers a
        /// candidate that needs no defaulted optional parameter.
        /// </summary>
        public FrmCourseware() : this(new CoursewareViewModel())
        { }

        private ILog _logger = LogManager.GetLogger("FrmCourseware");

        /// <summary>
        /// Uses the window only as a carrier for an upload. The original Title is the source path:
        /// it is captured, Title is cut to the bare file name, the file is sent with SaveToServer2,
        /// and the form is disposed without being shown.
        /// </summary>
        public FrmCourseware(CoursewareViewModel vm, bool istrue = true)
            : base(vm)
        {
            InitializeComponent();
            this.Text = vm.Title;

            //课件
            var filepath = vm.Title;
            vm.Title = Path.GetFileNameWithoutExtension(vm.Title);
            mbeState = MBEState.Saved;

            // Receives the full path captured before Title was shortened; passing vm.Title here
            // would lose the directory and extension.
            ViewModel.SaveToServer2(filepath);

            Dispose();
        }

        public FrmCourseware(CoursewareViewModel vm) : base(vm)
        {
            InitializeComponent();
            this.Text = vm.Title;
            Build();
            mbeState = MBEState.Saved;
            // Marks the document as saved and pushes it to the server right away, before the
            // editor page has loaded.
            ViewModel.SaveToServer();
        }

        ~FrmCourseware()
        {
            // Calls the base disposal with false, so managed components are not touched from the
            // finalizer thread.
            base.Dispose(false);  
        }
        #endregion

        #region override 处理

        protected override void OnEventRegister()
        {
            RegisterEvents();
        }

        protected override void OnEventUnRegister()
        {
            UnRegisterEvents();
        }

        protected override void OnImageInitial()
        {
            InitialImage();
        }

        protected override void OnImageDisposed()
        {
            DisposeImage();
        }

        protected override void OnControlBinding()
        {
            // Binds lblTitle.Text one way to the view model's Title, so later Title changes redraw
            // the label without manual updates.
            ViewModel.Bind(lblTitle, t => t.Text, vm => vm.Title, true, DataSourceUpdateMode.OnPropertyChanged, false);
        }

        protected override void OnFormInitial()
        {
            InitialForms();
        }

        /// <summary>
        /// Re-centres the title on every resize, including the maximize and restore toggles done
        /// from the title bar.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            AdjustTitieLocation();
        }

        #endregion

        #region 私有函数：初始化处理
        private void InitialForms()
        {
            // Limits the window to the working area, so a maximized borderless window does not
            // cover the taskbar.
            this.MaximumSize = SystemInformation.WorkingArea.Size;
            //让控件靠前显示
            pnlTitle.BringToFront();
            pnlWeb.BringToFront();

            AdjustTitieLocation();
            // Creates and navigates the browser last, after the panels are ordered and the title
            // is placed.
            InitWebView();
        }

        private void AdjustTitieLocation()
        {
            if (lblTitle != null)
            {
                // Horizontal centring: with the designer width 849 and label width 119, x = (849 -
                // 119) / 2 = 365; y stays fixed at 9.
                var x = (this.Width - lblTitle.Width) / 2;
                var y = 9;
                lblTitle.Location = new System.Drawing.Point(x, y);
            }
        }

        private void InitialImage()
        {
            //最小化
            btnMin.SetImage(t => t.SelectedImage, ImageResource.core_main_min_down);
            btnMin.SetImage(t => t.NormalImage, ImageResource.core_main_min_up);
            btnMin.SetImage(t => t.HoverImage, ImageResource.core_main_min_over);

            btnClose.SetImage(t => t.SelectedImage, ImageResource.core_main_close_down);
            btnClose.SetImage(t => t.NormalImage, ImageResource.core_main_close_up);
            btnClose.SetImage(t => t.HoverImage, ImageResource.core_main_close_over);
            SetMaxImg();
        }

        /// <summary>
        /// Picks the restore icons while maximized and the maximize icons otherwise, so it must run
        /// after every WindowState change made here.
        /// </summary>
        private void SetMaxImg()
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                btnMax.SetImage(t => t.SelectedImage, ImageResource.core_main_normal_down);
                btnMax.SetImage(t => t.NormalImage, ImageResource.core_main_normal_up);
                btnMax.SetImage(t => t.HoverImage, ImageResource.core_main_normal_over);
            }
            else
            {
                btnMax.SetImage(t => t.HoverImage, ImageResource.core_main_max_over);
                btnMax.SetImage(t => t.SelectedImage, ImageResource.core_main_max_down);
                btnMax.SetImage(t => t.NormalImage, ImageResource.core_main_max_up);
            }
        }



        /// <summary>
        /// Clears every image slot on all three buttons; this runs from the base hook and again
        /// from the Disposed handler.
        /// </summary>
        private void DisposeImage()
        {
            btnMin.SetImage(t => t.SelectedImage, null);
            btnMin.SetImage(t => t.NormalImage, null);
            btnMin.SetImage(t => t.HoverImage, null);

            btnMax.SetImage(t => t.SelectedImage, null);
            btnMax.SetImage(t => t.NormalImage, null);
            btnMax.SetImage(t => t.HoverImage, null);

            btnClose.SetImage(t => t.SelectedImage, null);
            btnClose.SetImage(t => t.NormalImage, null);
            btnClose.SetImage(t => t.HoverImage, null);

        }

        /// <summary>
        /// Pairs one-to-one with UnRegisterEvents; a handler added here without a matching removal
        /// there would outlive disposal.
        /// </summary>
        private void RegisterEvents()
        {
            this.btnClose.Click += btnClose_Click;

            this.btnMax.Click += btnMax_Click;

            this.btnMin.Click += btnMin_Click;

            this.pnlTitle.MouseDown += pnlTitle_MouseDown;
            this.pnlTitle.MouseMove += pnlTitle_MouseMove;
            this.pnlTitle.MouseHover += pnlTitle_MouseHover;
            this.pnlTitle.MouseUp += pnlTitle_MouseUp;
            this.pnlTitle.MouseDoubleClick += pnlTitle_MouseDoubleClick;

            this.Disposed += FrmCourseware_Disposed;
        }

        private void UnRegisterEvents()
        {
            this.btnClose.Click -= btnClose_Click;

            this.btnMax.Click -= btnMax_Click;

            this.btnMin.Click -= btnMin_Click;

            this.pnlTitle.MouseDown -= pnlTitle_MouseDown;
            this.pnlTitle.MouseMove -= pnlTitle_MouseMove;
            this.pnlTitle.MouseHover -= pnlTitle_MouseHover;
            this.pnlTitle.MouseUp -= pnlTitle_MouseUp;
            this.pnlTitle.MouseDoubleClick -= pnlTitle_MouseDoubleClick;

            this.Disposed -= FrmCourseware_Disposed;
        }

        private void InitWebView()
        {
            string query = "";
            // The browser instance is requested from the application-wide factory, keyed by this
            // form's Name.
            web_view = App.MyApp.BrowserManager.BrowserFactory.CreateBrowser(this.Name);
            // Subscribes before navigating, so messages the editor page posts once it loads reach
            // the handler.
            web_view.MessageReceivedEvent += web_view_MessageReceivedEvent;
            web_view.View.BackColor = System.Drawing.Color.White;
            web_view.View.AllowDrop = false;
            web_view.View.Dock = DockStyle.Fill;
            web_view.EnableDefaultFullscreen();
            this.pnlWeb.Controls.Add(web_view.View);
            web_view.Init();
            // Resolves the editor shell relative to the application base directory; the query
            // string stays empty.
            BrowserUri uri = new BrowserUri()
            {
                AbsolutePath = AppDomain.CurrentDomain.BaseDirectory,
                RelativePath = "assets/mbeditor/editor-shell.xhtml#embed",
                Query = query,
                CertPath = "chrome://uclass/content/"
            };
            web_view.Navigate(uri);
        }

        /// <summary>
        /// Each message is a JSON object with a "type" and an optional "error". Any error marks the
        /// message as failed for the init and save steps. Any exception from parsing or dynamic
        /// member access is caught and only logged, so a malformed message never escapes into the
        /// browser callback.
        /// </summary>
        void web_view_MessageReceivedEvent(string url, string messageBody)
        {
            try
            {
                dynamic dynamicObj = JsonConvert.DeserializeObject(messageBody);
                string type = dynamicObj.type;
                dynamic error = dynamicObj.error;
                if (error != null)
                {
                    _logger.Error("FrmCourseware/MessageReceived:Error:" + messageBody);
                }
                else
                {
                    _logger.Info("FrmCourseware/MessageReceived:" + messageBody);
                }

                switch (type)
                {
                    case "ready":
                        mbeState = MBEState.Ready;
                        // The page is ready only after load, so the init request is sent here
                        // rather than right after Navigate.
                        InitMBE();
                        break;
                    case "init":
                        if (error != null)
                        {
                            mbeState = MBEState.Failed;
                        }
                        else
                        {
                            mbeState = MBEState.Initialized;
                        }
                        break;
                    case "save":
                        if (error != null)
                        {
                            mbeState = MBEState.Failed;
                        }
                        else
                        {
                            mbeState = MBEState.Saved;
                            // The server upload happens only after the page reports a successful
                            // local save.
                            ViewModel.SaveToServer();
                        }
                        if (close)
                        {
                            // Runs whether or not the save succeeded, so a failed save during
                            // close still closes the window.
                            Dispose(true);
                        }
                        break;
                    case "hasUnsavedModification":
                        // An error reply counts as "no unsaved changes", which sends the close
                        // handler straight to Dispose.
                        bool has = error == null ? dynamicObj.value : false;
                        if (OnHasUnSaved != null)
                            OnHasUnSaved(has);
                        break;
                    case "playback":
                        if (error == null)
                        {
                            player = new FrmPlayer(ViewModel);

                            string file = dynamicObj.file.ToString();
                            player.InitilData(file);
                            player.FormClosed += player_FormClosed;
                            player.Show();
                            // The editor window is minimized while the player is open;
                            // player_FormClosed maximizes it again.
                            this.WindowState = FormWindowState.Minimized;
                        }
                        break;
                    //手写笔相关
                    case "handwriting":

                        if (blackboard != null) break;

                        blackboard = new FrmBlackbordCeping(true);
                        // The handwriting image is collected while the board is closing. If there
                        // is no image, nothing is sent to the page and the board slot is freed.
                        blackboard.FormClosing += (s, e) =>
                        {

                            byte[] imageBytes = blackboard.GetImageBytes();
                            if (imageBytes == null) { blackboard = null; return; }
                            dynamic json = new DynamicJsonObject();
                            json.type = "insertObject";
                            json.url = "data:image/jpeg;base64," + System.Convert.ToBase64String(imageBytes);
                            //宽度超过上限时按比例缩小
                            var size = blackboard.Size;
                            // Example: a 1600x900 board gives ratio 800/1600 = 0.5 and sends
                            // 800x450; a 600-wide board keeps ratio 1.
                            var ratio = size.Width > MAX_HANDWIRTING_WIDTH ? MAX_HANDWIRTING_WIDTH / size.Width : 1;
                            json.width = size.Width * ratio;
                            json.height = size.Height * ratio;
                            // Cleared before posting, so another handwriting request can open a
                            // new board even if the post throws.
                            blackboard = null;

                            web_view.PostWebPageMessage(json.ToString());
                        };
                        blackboard.Show();
                        break;

                    default:
                        _logger.Warn("FrmCourseware/MessageReceived:Unknown type:" + messageBody);
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.WarnFormat("FrmCourseware/MessageReceived:", e);
            }
        }

        void player_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Builds the "init" message for the editor page. The document folder must sit under the
        /// application base directory, because the page receives it as a relative URL path under
        /// storageUrl.
        /// </summary>
        private void InitMBE()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            var fullPathText = Path.GetFullPath(ViewModel.ResFiles);
            var docDir = "";
            if (fullPathText.IndexOf(root) == 0)
            {
                // Example: root C:\App\ and full path C:\App\data\doc1 give docDir "data/doc1";
                // the Replace turns Windows separators into URL slashes.
                docDir = fullPathText.Substring(root.Length).Replace("\\", "/");
            }
            else
            {
                _logger.ErrorFormat("FrmCourseware/InitMBE:docDir '{0}' is not under baseDir '{1}'", fullPathText, root);
                // Returns without posting, so the page never gets an init message and no "init"
                // reply arrives.
                return;
            }
            dynamic json = new DynamicJsonObject();
            json.type = "init";
            json.storageDir = root;
            json.storageUrl = "chrome://uclass/content/";
            json.docDir = docDir;
            json.silent = false;
            dynamic docMetadata = new DynamicJsonObject();
            docMetadata.title = ViewModel.Title;
            // Metadata fields are added only when set, so null properties are left out of the JSON
            // instead of being sent as null.
            if (ViewModel.BookId != null)
                docMetadata.bookId = ViewModel.BookId;
            if (ViewModel.ChapterId != null)
                docMetadata.chapterId = ViewModel.ChapterId;
            if (ViewModel.Subject != null)
                docMetadata.subject = ViewModel.Subject;
            if (ViewModel.Phase != null)
                docMetadata.phase = ViewModel.Phase;
            if (ViewModel.Publisher != null)
                docMetadata.publisher = ViewModel.Publisher;
            if (ViewModel.GradeLevel != null)
                docMetadata.gradeLevel = ViewModel.GradeLevel;
            if (ViewModel.Fascicule != null)
                docMetadata.fascicule = ViewModel.Fascicule;
            json.docMetadata = docMetadata;

            string query = json.ToString();

            _logger.Info("FrmCourseware/InitMBE:" + query);
            web_view.PostWebPageMessage(query);
        }

        #endregion

        #region 事件处理函数

        #region 双击
        private void pnlTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnMax_Click(sender, e);
        }
        #endregion

        #region 鼠标释放
        private void pnlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse resets the cursor to the hand shown on hover, undoing the
            // default cursor set on press.
            this.pnlTitle_MouseHover(sender, e);
        }
        #endregion

        #region 鼠标悬停
        private void pnlTitle_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        #endregion

        #region 拖动窗口
        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    // Dragging a maximized window first restores it, then moves it from its
                    // restored position.
                    this.WindowState = FormWindowState.Normal;
                    SetMaxImg();

                }
                // e.X and e.Y are panel coordinates; their change since downPoint is the cursor
                // travel, which the form follows.
                this.Location = new System.Drawing.Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click records the anchor, so the double-click that toggles
            // maximize does not start a drag.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.Cursor = Cursors.Default;
                downPoint = new System.Drawing.Point(e.X, e.Y);
            }
        }

        #endregion

        #region 标题栏按钮
        #region 释放
        /// <summary>
        /// Runs on disposal so button images and title-bar handlers are released together with the
        /// form.
        /// </summary>
        private void FrmCourseware_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            UnRegisterEvents();
        }
        #endregion

        #region 左侧
        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region 中间
        private void btnMax_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            SetMaxImg();
        }

        #endregion

        #region 右侧
        /// <summary>
        /// Closing is a two-step exchange with the page. This method installs a callback and asks
        /// whether there are unsaved changes. The callback then closes at once, or asks the user:
        /// Yes posts "save" and sets close so the "save" reply disposes the form, No disposes
        /// without saving, and Cancel does nothing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            dynamic msg = new DynamicJsonObject();
            //关闭处理查询是否修改了文档，如果已经修改，那么要求在确认保存之后，才可以完成保存
            OnHasUnSaved = new HasUnSaved((h) =>
            {
                if (h)//已经修改，可以使用对话框提示是否保存
                {
                    MessageBoxDlg mb = new MessageBoxDlg();
                    mb.InitialData("是否保存更改?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxDlgIcon.Warning);
                    var re = mb.ShowDialog();
                    switch (re)
                    {
                        case DialogResult.Yes:
                            msg.type = "save";
                            web_view.PostWebPageMessage(msg.ToString());
                            close = true;
                            break;
                        case DialogResult.No:
                            Dispose(true);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Dispose(true);
                }
            });
            msg.type = "hasUnsavedModification";
            web_view.PostWebPageMessage(msg.ToString());
        }
        #endregion

        #endregion

        #endregion
    }
}
