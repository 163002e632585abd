/*
 * Shows the updater's status dialog for one of three UpdateType values. The constructor stores the
 * type, version and description, builds the designer controls, loads the images, lays them out in
 * Reload and then attaches the mouse handlers in Registor. Reload rewrites texts, positions and
 * colors per type, using ProcessDescription to renumber the change list and a regex split to size
 * the description label inside the scrolling panel1. The button strip btnPan and its two labels
 * share the backclr field: each mouse handler sets it and the label colors, then calls
 * btnPan.Refresh so btnPan_Paint redraws the strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Res;

namespace DorlaTo.Updater.Controls {
    /// <summary>
    /// Update status dialog for the three UpdateType values. The buttons are Labels inside btnPan,
    /// and btnPan_Paint draws the pressed state according to backclr. Setting DialogResult on mouse
    /// down, not on click, ends a modal ShowDialog as soon as the button is pressed.
    /// </summary>
    public class MessageBoxDlg : FrmBaseBigMsgDlg {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // The guard keeps a null container from being disposed; InitializeComponent here does
            // not create one, so only the base cleanup runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private PictureBox bannerPic;
        private PictureBox alarmPic;
        /// <summary>
        /// Headline line; its text and, for NONE and UNCOERCE, its X position depend on the update
        /// type.
        /// </summary>
        private Label infoLbl;
        /// <summary>
        /// Shows the current version for NONE and the new version for the other two types.
        /// </summary>
        private Label versionLbl;
        /// <summary>
        /// Numbered change list, placed inside panel1 so a long list scrolls instead of pushing the
        /// buttons down.
        /// </summary>
        private Label descriptionLbl;
        /// <summary>
        /// Bottom strip that holds okBtn and cancelBtn; it is painted by hand and also takes
        /// presses, so the whole strip acts as the buttons.
        /// </summary>
        private Panel btnPan;
        private Label okBtn;
        private Label cancelBtn;
        /// <summary>
        /// Set once in the constructor; Reload and every mouse handler branch on it, and NONE means
        /// a single full-width OK.
        /// </summary>
        private UpdateType _updateType;
        /// <summary>
        /// Scrolling container for descriptionLbl; its width, less 25 px, sets the label width in
        /// Reload.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Paint state read by btnPan_Paint: 0 = left half dark (OK pressed), 1 = right half dark
        /// (cancel pressed), 2 = whole strip dark (single OK pressed), 3 = whole strip light
        /// (idle).
        /// </summary>
        private int backclr = 3;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uptype">升级类型</param>
        /// <param name="version">升级版本号</param>
        /// <param name="description">描述信息</param>
        public MessageBoxDlg(UpdateType uptype, string version, string description = "") {
            _updateType = uptype;
            _version = version;
            _description = description;
            // Reload reads _updateType, _version and _description and moves the designer controls,
            // so the fields must be set and InitializeComponent must run before it.
            InitializeComponent();
            // LoadImage must follow InitializeComponent because it assigns to the picture boxes
            // created there.
            LoadImage();
            Reload();
            // Handlers are attached only once the layout is final, so none of them sees the
            // designer's default positions.
            Registor();
        }

        /// <summary>
        /// 加载图片资源
        /// </summary>
        private void LoadImage() {
            // In the designer DesignMode is true and the picture boxes are left without images.
            if (!DesignMode) {
                alarmPic.Image = ImageResource.updater_alarm;
                bannerPic.Image = ImageResource.updater_banner;
            }
        }
        /// <summary>
        /// Headline texts for infoLbl under NONE, COERCE and UNCOERCE.
        /// </summary>
        private const string NONE_INFO = "您的系统已是最新版本";
        private const string COERCE_INFO = "不升级将无法使用客户端";
        private const string UNCOERCE_INFO = "检查到新版本，请立即升级";
        /// <summary>
        /// Prefixes for versionLbl: NONE shows the current version, the other two types the new
        /// one.
        /// </summary>
        private const string NEW_VERSION = "新版本号：";
        private const string CUR_VERSION = "当前版本号：";
        /// <summary>
        /// Both default to empty; the constructor overwrites them, and the description stays empty
        /// unless a caller passes one.
        /// </summary>
        private string _version = string.Empty;

        private string _description = string.Empty;
        /// <summary>
        /// 根据升级类型刷新升级信息
        /// </summary>
        private void Reload() {
            // Each case adjusts the designer layout. NONE hides the alarm icon, the description
            // and cancel, and leaves one centered OK button.
            switch (_updateType) {
                    //没有需要升级
                case UpdateType.NONE:
                    alarmPic.Visible = false;
                    // Moves the text into the hidden icon's place, 4 px further left: X = 30 - 4 =
                    // 26.
                    infoLbl.Location = new Point(alarmPic.Location.X - 4, infoLbl.Location.Y);
                    infoLbl.Text = NONE_INFO;
                    // Lifts the version line by 15 px, from the designer's Y = 205 to 190.
                    versionLbl.Location = new Point(versionLbl.Location.X, versionLbl.Location.Y - 15);
                    versionLbl.Text = string.Format("{0}{1}", CUR_VERSION, _version);
                    // Uses the same gray as descriptionLbl instead of the designer's blue, which
                    // the other two types keep.
                    versionLbl.ForeColor = Color.FromArgb(139, 143, 151);
                    descriptionLbl.Visible = false;
                    cancelBtn.Visible = false;
                    okBtn.Text = "确   定";
                    // Centers OK in the whole strip. For example, a 428x27 panel and a 78x23 label
                    // give (175, 2).
                    okBtn.Location = new Point((btnPan.Width - okBtn.Width)/2, (btnPan.Height - okBtn.Height)/2);
                    okBtn.ForeColor = Color.FromArgb(85,85,85);
                    break;
                    //强制升级
                case UpdateType.COERCE:
                    // COERCE keeps the alarm icon shown and infoLbl at its designer position next
                    // to it, X = 67.
                    infoLbl.Text = COERCE_INFO;
                    versionLbl.Text = string.Format("{0}{1}", NEW_VERSION, _version);
                    descriptionLbl.Text = ProcessDescription(_description);
                    okBtn.Text = "立即升级";
                    // Centers OK in the left half. For example, (214 - 78) / 2 = 68.
                    okBtn.Location = new Point((btnPan.Width/2 - okBtn.Width)/2, (btnPan.Height - okBtn.Height)/2);
                    okBtn.ForeColor = Color.FromArgb(0,153,204);
                    // The cancel label reads exit here but still yields DialogResult.Cancel, as in
                    // UNCOERCE.
                    cancelBtn.Text = "退   出";
                    // Centers cancel in the right half. For example, 214 + (214 - 59) / 2 = 291.
                    cancelBtn.Location = new Point(btnPan.Width / 2 + (btnPan.Width / 2 - cancelBtn.Width) / 2, (btnPan.Height - cancelBtn.Height) / 2);
                    cancelBtn.ForeColor = Color.FromArgb(85,85,85);
                    // Height is one line per split piece at font size + 3. Text before the first
                    // "n、" counts as a piece. For example, "1、a2、b" gives ["", "a", "b"], so with
                    // a 12 px font it is 3 * 15 = 45 px high and 378 - 25 = 353 wide.
                    string[] changes = System.Text.RegularExpressions.Regex.Split(_description, "\\d+[、]");
                    descriptionLbl.Size = new Size(panel1.Width - 25, changes.Length*(int)(descriptionLbl.Font.Size+3));
                    break;
                    //非强制升级
                case UpdateType.UNCOERCE:
                    alarmPic.Visible = false;
                    // Unlike NONE, the text takes the icon's X exactly, with no 4 px shift.
                    infoLbl.Location = new Point(alarmPic.Location.X, infoLbl.Location.Y);

                    infoLbl.Text = UNCOERCE_INFO;
                    versionLbl.Text = string.Format("{0}{1}", NEW_VERSION, _version);
                    descriptionLbl.Text = ProcessDescription(_description);
                    okBtn.Text = "立即升级";
                    okBtn.Location = new Point((btnPan.Width / 2 - okBtn.Width) / 2, (btnPan.Height - okBtn.Height) / 2);
                    okBtn.ForeColor = Color.FromArgb(0, 153, 204);
                    cancelBtn.Text = "取   消";
                    cancelBtn.Location = new Point(btnPan.Width / 2 + (btnPan.Width / 2 - cancelBtn.Width) / 2, (btnPan.Height - cancelBtn.Height) / 2);
                    cancelBtn.ForeColor = Color.FromArgb(85, 85, 85);
                    // Same height rule as in COERCE; the array has its own name because all cases
                    // of one switch share a single scope.
                    string[] changes1 = System.Text.RegularExpressions.Regex.Split(_description, "\\d+[、]");
                    descriptionLbl.Size = new Size(panel1.Width - 25, changes1.Length * (int)(descriptionLbl.Font.Size + 3));
                    break;
            }
        }

        /// <summary>
        ///处理升级信息
        /// </summary>
        /// <param name="des"></param>
        /// <returns></returns>
        private string ProcessDescription(string des) {
            string tmp = string.Empty;
            // Any run of digits followed by 、 starts a new entry, and entries are renumbered from
            // 1. Text before the first marker is dropped, and text with no marker yields an empty
            // string. For example, "3、a5、b" becomes "1、a\n2、b\n".
            string[] changes = System.Text.RegularExpressions.Regex.Split(des, "\\d+[、]");
            // Starts at 1 to skip the piece before the first marker, which is empty when the text
            // begins with a marker.
            for (int i = 1; i < changes.Length; i++) {
                // Each entry ends in a newline, so the result does too; descriptionLbl wraps any
                // line wider than its MaximumSize of 355 px.
                tmp += string.Format("{0}、{1}\n", i, changes[i]);
            }
            return tmp;
        }

        /// <summary>
        /// 各控件注册事件函数
        /// </summary>
        private void Registor() {
            // Handlers go on both the labels and btnPan because the labels cover only part of the
            // strip. A press anywhere in a half must act as that button.
            btnPan.Paint += new PaintEventHandler(btnPan_Paint);
            okBtn.MouseEnter += new EventHandler(okBtn_MouseEnter);
            okBtn.MouseLeave += new EventHandler(okBtn_MouseLeave);
            okBtn.MouseDown += new MouseEventHandler(okBtn_MouseDown);
            okBtn.MouseUp += new MouseEventHandler(okBtn_MouseUp);
            btnPan.MouseEnter += new EventHandler(btnPan_MouseEnter);
            btnPan.MouseLeave += new EventHandler(btnPan_MouseLeave);
            btnPan.MouseDown += new MouseEventHandler(btnPan_MouseDown);
            btnPan.MouseUp += new MouseEventHandler(btnPan_MouseUp);
            btnPan.MouseMove += new MouseEventHandler(btnPan_MouseMove);
            cancelBtn.MouseEnter += new EventHandler(cancelBtn_MouseEnter);
            cancelBtn.MouseLeave += new EventHandler(cancelBtn_MouseLeave);
            cancelBtn.MouseDown += new MouseEventHandler(cancelBtn_MouseDown);
            cancelBtn.MouseUp += new MouseEventHandler(cancelBtn_MouseUp);
            // Load is raised when the form is first shown, so the topmost timer starts only then.
            Load += new EventHandler(MessageBoxDlg_Load);
        }

        void MessageBoxDlg_Load(object sender, EventArgs e) {
            // Re-raises the dialog and keeps it topmost every 100 ms. This timer is not stopped
            // here.
            Timer time = new Timer() {Interval = 100};
            time.Tick += new EventHandler(time_Tick);
            time.Start();
        }

        void time_Tick(object sender, EventArgs e) {
            // TopMost puts the form above all non-topmost windows; setting it on each tick keeps
            // it there while the dialog is open.
            BringToFront();
            TopMost = true;
        }

        /// <summary>
        /// Releasing over cancel returns the strip to idle (state 3) and sets the hover gray, since
        /// the pointer is still on the label.
        /// </summary>
        void cancelBtn_MouseUp(object sender, MouseEventArgs e) {
            cancelBtn.ForeColor = Color.FromArgb(170, 170, 170);
            backclr = 3;
            btnPan.Refresh();
        }

        void cancelBtn_MouseDown(object sender, MouseEventArgs e) {
            cancelBtn.ForeColor = Color.FromArgb(255, 255, 255);
            backclr = 1;
            btnPan.Refresh();
            // On a modal dialog this closes it at once with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Idle cancel text is dark gray (85); hovering lightens it to 170.
        /// </summary>
        void cancelBtn_MouseLeave(object sender, EventArgs e) {
            cancelBtn.ForeColor = Color.FromArgb(85, 85, 85);
        }

        void cancelBtn_MouseEnter(object sender, EventArgs e) {
            cancelBtn.ForeColor = Color.FromArgb(170, 170, 170);
        }
        void btnPan_MouseMove(object sender, MouseEventArgs e) {
            // With NONE there is no cancel half, so the strip's hover colors come only from the
            // enter and leave handlers.
            if(_updateType == UpdateType.NONE) {
                return;
            }
            // The left half of the strip belongs to OK and the right half to cancel. On a 428 px
            // panel the split is X = 214.
            if (btnPan.PointToClient(Control.MousePosition).X <= btnPan.Width/2) {
                okBtn.ForeColor = Color.FromArgb(51, 181, 229);
                cancelBtn.ForeColor = Color.FromArgb(85, 85, 85);
            }
            else {
                okBtn.ForeColor = Color.FromArgb(0, 153, 204);
                cancelBtn.ForeColor = Color.FromArgb(170, 170, 170);
            }
        }

        /// <summary>
        /// e.X is relative to btnPan, since this handler is on the panel; a point exactly on the
        /// middle counts as OK.
        /// </summary>
        void btnPan_MouseUp(object sender, MouseEventArgs e) {
            if (_updateType == UpdateType.NONE)
            {
                okBtn.ForeColor = Color.FromArgb(170,170,170);
            }
            else if (e.X <= btnPan.Width/2)
            {
                okBtn.ForeColor = Color.FromArgb(51, 181, 229);
            }
            else
            {
                cancelBtn.ForeColor = Color.FromArgb(170, 170, 170);
            }
            // Any release returns the strip to idle, whichever half was pressed.
            backclr = 3;
            btnPan.Refresh();
        }

        void btnPan_MouseDown(object sender, MouseEventArgs e) {
            // With NONE the whole strip is the single OK button, so state 2 darkens all of it.
            if (_updateType == UpdateType.NONE)
            {
                okBtn.ForeColor = Color.FromArgb(255, 255, 255);
                backclr = 2;
                DialogResult = DialogResult.OK;
            }
            else if(e.X <= btnPan.Width/2)
            {
                okBtn.ForeColor = Color.FromArgb(255, 255, 255);
                backclr = 0;
                DialogResult = DialogResult.OK;
            }
            else
            {
                cancelBtn.ForeColor = Color.FromArgb(255, 255, 170);
                backclr = 1;
                DialogResult = DialogResult.Cancel;
            }

            // Refresh repaints at once, so the darkened half is drawn before the handler returns
            // and the dialog closes.
            btnPan.Refresh();
        }

        /// <summary>
        /// Leaving the strip resets the label colors to idle; backclr is left as it is.
        /// </summary>
        void btnPan_MouseLeave(object sender, EventArgs e) {
            if (_updateType == UpdateType.NONE)
            {
                okBtn.ForeColor = Color.FromArgb(85, 85, 85);
            }
            else
            {
                okBtn.ForeColor = Color.FromArgb(0, 153, 204);
                cancelBtn.ForeColor = Color.FromArgb(85, 85, 85);
            }
        }

        /// <summary>
        /// The half under the pointer comes from the screen position, since MouseEnter's EventArgs
        /// carries no coordinates.
        /// </summary>
        void btnPan_MouseEnter(object sender, EventArgs e) {
            if (_updateType == UpdateType.NONE) {
                okBtn.ForeColor = Color.FromArgb(170,170,170);
            }
            else if (btnPan.PointToClient(Control.MousePosition).X <= btnPan.Width/2) {
                    okBtn.ForeColor = Color.FromArgb(51, 181, 229);
                }
            else {
                cancelBtn.ForeColor = Color.FromArgb(170, 170, 170);
            }
        }
        /// <summary>
        /// 立即升级按钮鼠标释放事件
        /// 鼠标释放事件
        /// 恢复背景色和文字色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void okBtn_MouseUp(object sender, MouseEventArgs e) {
            if (_updateType == UpdateType.NONE) {
                okBtn.ForeColor = Color.FromArgb(170, 170, 170);
            }
            else {
                okBtn.ForeColor = Color.FromArgb(51, 181, 229);
            }
            
            backclr = 3;
            btnPan.Refresh();
        }

        /// <summary>
        /// 立即升级按钮鼠标按下事件
        /// 设置背景色和文字色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void okBtn_MouseDown(object sender, MouseEventArgs e) {
            // Unlike btnPan's handlers, the label's handlers do not test the pointer's half,
            // because okBtn lies in the OK area.
            if (_updateType == UpdateType.NONE) {
                okBtn.ForeColor = Color.FromArgb(255, 255, 255);
                backclr = 2;
            }
            else {
                okBtn.ForeColor = Color.FromArgb(255, 255, 255);
                backclr = 0;
            }
            btnPan.Refresh();
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 立即升级按钮鼠标离开事件
        /// 恢复背景色和文字色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void okBtn_MouseLeave(object sender, EventArgs e) {
            if (_updateType == UpdateType.NONE) {
                okBtn.ForeColor = Color.FromArgb(85, 85, 85);
            }
            else {
                okBtn.ForeColor = Color.FromArgb(0, 153, 204);
            }
        }
        /// <summary>
        /// 立即升级按钮鼠标进入事件
        /// 设置背景色和文字色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void okBtn_MouseEnter(object sender, EventArgs e) {
            if (_updateType == UpdateType.NONE) {
                okBtn.ForeColor = Color.FromArgb(170,170,170);
            }
            else {
                okBtn.ForeColor = Color.FromArgb(51, 181, 229);
            }
        }

        /// <summary>
        /// Draws a gray top border, then fills from y = 1 so the fill does not cover that border.
        /// Halves are [0, W/2) and [W/2 + 1, W). The divider at W/2 is drawn after the fills so it
        /// stays visible, and only when two buttons are shown.
        /// </summary>
        private void btnPan_Paint(object sender, PaintEventArgs e) {
            // Brush and pen are created for each paint and disposed right after the border is
            // drawn.
            SolidBrush sb = new SolidBrush(Color.FromArgb(170, 170, 170));
            Pen pen = new Pen(sb);
            e.Graphics.DrawLine(pen, new Point(0, 0), new Point(Width, 0));
            pen.Dispose();
            sb.Dispose();
            // Light gray is the idle fill and dark gray the pressed fill.
            Color buttonPanBack = Color.FromArgb(238, 238, 238);
            Color buttonPanBack2 = Color.FromArgb(85, 85, 85);
            switch (backclr) {
                case 0:
                    sb = new SolidBrush(buttonPanBack2);
                    // With btnPan 428 px wide the left fill covers X 0 to 213 and the right fill
                    // starts at 215, leaving X = 214 for the divider.
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(0, 1), new Size(btnPan.Width/2, btnPan.Height)));
                    sb.Dispose();
                    sb = new SolidBrush(buttonPanBack);
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(btnPan.Width/2 + 1, 1), new Size(btnPan.Width/2, btnPan.Height)));
                    sb.Dispose();
                    break;
                case 1:
                    sb = new SolidBrush(buttonPanBack2);
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(btnPan.Width / 2 + 1, 1), new Size(btnPan.Width / 2, btnPan.Height)));
                    sb.Dispose();
                    sb = new SolidBrush(buttonPanBack);
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(0, 1), new Size(btnPan.Width / 2, btnPan.Height)));
                    sb.Dispose();
                    break;
                case 2:
                    sb = new SolidBrush(buttonPanBack2);
                    // States 2 and 3 fill one strip whose width comes from the form's Width minus
                    // 2, not from btnPan.
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(0, 1), new Size(Width-2, btnPan.Height)));
                    sb.Dispose();
                    break;
                case 3:
                    sb = new SolidBrush(buttonPanBack);
                    e.Graphics.FillRectangle(sb, new Rectangle(new Point(0, 1), new Size(Width - 2, btnPan.Height)));
                    sb.Dispose();
                    break;
            }
            if (_updateType != UpdateType.NONE) {
                pen = new Pen(new SolidBrush(Color.FromArgb(170, 170, 170)));
                e.Graphics.DrawLine(pen, new Point(btnPan.Width/2, 0), new Point(btnPan.Width/2, btnPan.Height));
                pen.Dispose();
                sb.Dispose();
            }
        }
        #region 设计器代码

        /// <summary>
        /// pbxClose, pspliter, btnIco and pctIco are inherited from the base dialog and are only
        /// moved here. Each SetChildIndex(control, 0) call brings its control to the front, so the
        /// order of calls sets the z-order and panel1, set last, ends on top.
        /// </summary>
        private void InitializeComponent() {
            this.bannerPic = new System.Windows.Forms.PictureBox();
            this.alarmPic = new System.Windows.Forms.PictureBox();
            this.infoLbl = new System.Windows.Forms.Label();
            this.versionLbl = new System.Windows.Forms.Label();
            this.descriptionLbl = new System.Windows.Forms.Label();
            this.btnPan = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPic)).BeginInit();
            this.btnPan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(394, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(381, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(348, 8);
            // 
            // bannerPic
            // 
            this.bannerPic.Location = new System.Drawing.Point(1, 46);
            this.bannerPic.Name = "bannerPic";
            this.bannerPic.Size = new System.Drawing.Size(428, 98);
            this.bannerPic.TabIndex = 5;
            this.bannerPic.TabStop = false;
            // 
            // alarmPic
            // 
            this.alarmPic.Location = new System.Drawing.Point(30, 164);
            this.alarmPic.Name = "alarmPic";
            this.alarmPic.Size = new System.Drawing.Size(32, 32);
            this.alarmPic.TabIndex = 6;
            this.alarmPic.TabStop = false;
            // 
            // infoLbl
            // 
            this.infoLbl.AutoSize = true;
            this.infoLbl.BackColor = System.Drawing.Color.Transparent;
            this.infoLbl.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.infoLbl.ForeColor = System.Drawing.Color.FromArgb(64,64,64);
            this.infoLbl.Location = new System.Drawing.Point(67, 168);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new System.Drawing.Size(0, 24);
            this.infoLbl.TabIndex = 7;
            // 
            // versionLbl
            // 
            this.versionLbl.AutoSize = true;
            this.versionLbl.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.versionLbl.ForeColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.versionLbl.Location = new System.Drawing.Point(27, 205);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(0, 20);
            this.versionLbl.TabIndex = 8;
            // 
            // descriptionLbl
            // 
            this.descriptionLbl.AutoSize = true;
            this.descriptionLbl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descriptionLbl.ForeColor = System.Drawing.Color.FromArgb(139, 143, 151);
            this.descriptionLbl.Location = new System.Drawing.Point(0, 0);
            this.descriptionLbl.MaximumSize = new System.Drawing.Size(355, 0);
            this.descriptionLbl.Name = "descriptionLbl";
            this.descriptionLbl.Size = new System.Drawing.Size(0, 19);
            this.descriptionLbl.TabIndex = 9;
            // 
            // btnPan
            // 
            this.btnPan.AutoSize = true;
            this.btnPan.Controls.Add(this.cancelBtn);
            this.btnPan.Controls.Add(this.okBtn);
            this.btnPan.Location = new System.Drawing.Point(1, 379);
            this.btnPan.Name = "btnPan";
            this.btnPan.Size = new System.Drawing.Size(428, 27);
            this.btnPan.TabIndex = 10;
            // 
            // cancelBtn
            // 
            this.cancelBtn.AutoSize = true;
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cancelBtn.Location = new System.Drawing.Point(303, 2);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(59, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "取   消";
            this.cancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okBtn
            // 
            this.okBtn.AutoSize = true;
            this.okBtn.BackColor = System.Drawing.Color.Transparent;
            this.okBtn.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.okBtn.Location = new System.Drawing.Point(45, 2);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(78, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "立即升级";
            this.okBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.descriptionLbl);
            this.panel1.Location = new System.Drawing.Point(27, 225);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(378, 128);
            this.panel1.TabIndex = 11;
            // 
            // MessageBoxDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 421);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPan);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.infoLbl);
            this.Controls.Add(this.alarmPic);
            this.Controls.Add(this.bannerPic);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "MessageBoxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.Controls.SetChildIndex(this.bannerPic, 0);
            this.Controls.SetChildIndex(this.alarmPic, 0);
            this.Controls.SetChildIndex(this.infoLbl, 0);
            this.Controls.SetChildIndex(this.versionLbl, 0);
            this.Controls.SetChildIndex(this.btnPan, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPic)).EndInit();
            this.btnPan.ResumeLayout(false);
            this.btnPan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
