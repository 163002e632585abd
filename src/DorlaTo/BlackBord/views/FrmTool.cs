/*
 * Borderless toolbar window of eight image buttons that turns each button click into a public
 * event, leaving all drawing work to its subscribers. The constructor loads the button images,
 * marks the pen as selected and then wires the click handlers. On Load, the window places itself
 * next to a caller-supplied control and button, so OwnerControl and OwnerBtnclick should be set
 * before it is first shown. The pen and board-eraser buttons act as a pair: clicking either one
 * clears the other's Selected flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Define;

namespace DorlaTo.BlackBord.views
{
    public partial class FrmTool : Form
    {

        /// <summary>
        /// Each of the eight events is raised by its button's click handler. The sender is this
        /// form, not the button, and a new EventArgs is passed.
        /// </summary>
        public event EventHandler<EventArgs> ClearEvent;

        public event EventHandler<EventArgs> ListEvent;

        public event EventHandler<EventArgs> SaveEvent;

        public event EventHandler<EventArgs> PenEvent;

        public event EventHandler<EventArgs> BancaEvent;

        public event EventHandler<EventArgs> RuleEvent;

        public event EventHandler<EventArgs> SanJiaoBanEvent;

        public event EventHandler<EventArgs> LiangJiaoQiEvent;

        /// <summary>
        /// Anchor control whose screen origin positions the window; while it is null, adjust leaves
        /// Location unchanged.
        /// </summary>
        private Control _ctrl;
        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }

        /// <summary>
        /// Only this button's Location is read, and it is added to the anchor control's screen
        /// origin, so it is taken as an offset inside that control.
        /// </summary>
        private Control _btnclick;
        public Control OwnerBtnclick
        {
            get { return _btnclick; }
            set { _btnclick = value; }
        }

        public FrmTool()
        {
            InitializeComponent();
            this.SetImage(t => t.BackgroundImage, ImageResource.blackbord_bjDraw);    
            panel1.SetImage(t => t.BackgroundImage, ImageResource.blackbord_toolbg);
            this.Load += FrmBordList_Load;
            //班擦
            btnbanca.Text = "";
            btnbanca.BackColor = System.Drawing.Color.Transparent;
            // For the two PictureButtonEx buttons, every state image is the same except
            // SelectedImage, so only selection changes how they look.
            btnbanca.SetImage(t => t.Image, ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.HoverImage, ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.DownImage, ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.NormalImage, ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.SelectedImage, ImageResource.blackbord_clearh);
            btnbanca.BringToFront();
            //画笔
            btnpen.Text = "";
            btnpen.BackColor = Color.Transparent;
            btnpen.SetImage(t => t.Image, ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_penh);
            btnpen.BringToFront();
            //量角器
            btnliangjiaoqi.Text = "";
            btnliangjiaoqi.BackColor = System.Drawing.Color.Transparent;
            // The ImageButtons share one image between hover and pushed, and another between
            // normal and selected, so selection does not change how they look.
            btnliangjiaoqi.SetImage(t => t.HoverImage, ImageResource.blackbord_liangjiaoqi_over);
            btnliangjiaoqi.SetImage(t => t.PushedImage, ImageResource.blackbord_liangjiaoqi_over);
            btnliangjiaoqi.SetImage(t => t.NormalImage, ImageResource.blackbord_liangjiaoqi_up);
            btnliangjiaoqi.SetImage(t => t.SelectedImage, ImageResource.blackbord_liangjiaoqi_up);
            btnliangjiaoqi.BringToFront();
            //直尺
            btnrule.BackColor = Color.Transparent;
            btnrule.SetImage(t => t.HoverImage, ImageResource.blackbord_rule_over);
            btnrule.SetImage(t => t.PushedImage, ImageResource.blackbord_rule_over);
            btnrule.SetImage(t => t.NormalImage, ImageResource.blackbord_rule_up);
            btnrule.SetImage(t => t.SelectedImage, ImageResource.blackbord_rule_up);
            //三角板
            btnsanjiao.Text = "";
            btnsanjiao.BackColor = Color.Transparent;
            btnsanjiao.SetImage(t => t.HoverImage, ImageResource.blackbord_sanjiao_over);
            btnsanjiao.SetImage(t => t.PushedImage, ImageResource.blackbord_sanjiao_over);
            btnsanjiao.SetImage(t => t.NormalImage, ImageResource.blackbord_sanjiao_up);
            btnsanjiao.SetImage(t => t.SelectedImage, ImageResource.blackbord_sanjiao_up);
            //清空
            btnClear.Text = "";
            btnClear.BackColor = Color.Transparent;
            btnClear.SetImage(t => t.HoverImage, ImageResource.blackbord_delete_over);
            btnClear.SetImage(t => t.PushedImage, ImageResource.blackbord_delete_over);
            btnClear.SetImage(t => t.NormalImage, ImageResource.blackbord_delete_up);
            btnClear.SetImage(t => t.SelectedImage, ImageResource.blackbord_delete_up);
            //保存
            btnSave.Text = "";
            btnSave.BackColor = Color.Transparent;
            btnSave.SetImage(t => t.HoverImage, ImageResource.blackbord_save_selected);
            btnSave.SetImage(t => t.PushedImage, ImageResource.blackbord_save_selected);
            btnSave.SetImage(t => t.NormalImage, ImageResource.blackbord_save_up);
            btnSave.SetImage(t => t.SelectedImage, ImageResource.blackbord_save_up);
            //列表
            btnList.Text = "";
            btnList.BackColor = Color.Transparent;
            btnList.SetImage(t => t.HoverImage, ImageResource.blackbord_list_selected);
            btnList.SetImage(t => t.PushedImage, ImageResource.blackbord_list_selected);
            btnList.SetImage(t => t.NormalImage, ImageResource.blackbord_list_up);
            btnList.SetImage(t => t.SelectedImage, ImageResource.blackbord_list_up);
            // The pen starts selected, so on first show the pen, not the eraser, appears active.
            btnpen.Selected = true;
            // Handlers are attached only after all images are set, so no click can arrive while
            // the buttons are half configured.
            RegisterEvent();
        }

        void FrmBordList_Load(object sender, EventArgs e)
        {
            // Positioning happens on Load, not in the constructor, so owner properties set after
            // construction but before showing still take effect.
            adjust();
        }

        /// <summary>
        /// 根据所属控件及按钮位置调整窗口位置
        /// </summary>
        public void adjust()
        {
            if (_ctrl == null)
                return;
            Point pc = _ctrl.PointToScreen(new Point(0, 0));
            // Example: if the anchor's screen origin is (100, 500), the button sits at (30, 20)
            // and Height is 100, then X = 100+30-10 = 120 and Y = 500+20-100+56 = 476.
            this.Location = new Point(pc.X + _btnclick.Location.X-10, pc.Y + _btnclick.Location.Y - this.Height + 56);
        }

        private void RegisterEvent()
        {
            btnList.Click += new EventHandler(btnList_Click);
            btnpen.Click += new EventHandler(btnpen_Click);
            btnrule.Click += new EventHandler(btnrule_Click);
            btnsanjiao.Click += new EventHandler(btnsanjiao_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnliangjiaoqi.Click += new EventHandler(btnliangjiaoqi_Click);
            btnbanca.Click += new EventHandler(btnbanca_Click);
            btnClear.Click += new EventHandler(btnClear_Click);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (ClearEvent != null)
                ClearEvent(this, new EventArgs());
        }

        private void btnbanca_Click(object sender, EventArgs e)
        {
            // Clears the pen's selection when switching to the eraser; this handler does not set
            // the eraser's own Selected flag.
            btnpen.Selected = false;
            if (BancaEvent != null)
                BancaEvent(this, new EventArgs());
        }

        private void btnliangjiaoqi_Click(object sender, EventArgs e)
        {
            if (LiangJiaoQiEvent != null)
                LiangJiaoQiEvent(this, new EventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveEvent != null)
                SaveEvent(this, new EventArgs());
        }

        private void btnsanjiao_Click(object sender, EventArgs e)
        {
            if (SanJiaoBanEvent != null)
                SanJiaoBanEvent(this, new EventArgs());
        }

        private void btnrule_Click(object sender, EventArgs e)
        {
            if (RuleEvent != null)
                RuleEvent(this, new EventArgs());
        }

        private void btnpen_Click(object sender, EventArgs e)
        {
            // Mirrors the eraser handler by clearing the eraser's selection when the pen is
            // chosen.
            btnbanca.Selected = false;
            if (PenEvent != null)
                PenEvent(this, new EventArgs());
        }
        private void btnList_Click(object sender, EventArgs e)
        {
            if (ListEvent != null)
                ListEvent(this, new EventArgs());
        }
    }
}
