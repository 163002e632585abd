/*
 * Shows a small popup with a title, body text and a details button, and closes it on its own after
 * a set number of seconds. The constructor stores the link and texts, then InitFrm applies fonts
 * and button images, fills the labels and starts the close timer. Clicking the button stops the
 * timer, raises OpenActionEvent, opens the stored link and closes the popup. Both the button and
 * the timer disable the timer before calling Close, so the other path cannot close the popup a
 * second time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;
namespace DorlaTo.Core.View
{

    public partial class FrmSpecialActiveity : PopupWindowBase
    {
        private Label lbltitle;

        private Label lblcontent;

        /// <summary>
        /// 按钮
        /// </summary>
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnenter;
        /// <summary>
        /// 关闭定时器
        /// </summary>
        private Timer _myTimerClose = new Timer();
        /// <summary>
        /// 推荐链接
        /// </summary>
        private string _recommond = null;
        /// <summary>
        /// 题目
        /// </summary>
        private string _title = null;
        /// <summary>
        /// 推荐内容
        /// </summary>
        private string _content = null;
        /// <summary>
        /// second is turned into milliseconds for the timer, so 5 gives an Interval of 5000;
        /// WinForms rejects an interval below 1, so second must be positive.
        /// </summary>
        public FrmSpecialActiveity(int second, string precommond, string title, string content)
        {
            InitializeComponent();
            _recommond = precommond;
            _title = title;
            _content = content;
            // InitFrm must run after InitializeComponent and after the three fields are set,
            // because it reads them into controls that only exist from that point.
            InitFrm(second);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitFrm(int second)
        {
            SetFontForControl();
            SetImage();
            lbltitle.Text = _title;
            lblcontent.Text = _content;
            //确定定时器时间;
            _myTimerClose.Interval = second * 1000;
            //事件绑定;
            _myTimerClose.Tick += new EventHandler(_myTimerClose_Tick);
            // The countdown starts here at construction, not when the popup is first shown.
            _myTimerClose.Enabled = true;
            //按钮事件;
            btnenter.Click += new EventHandler(btnenter_Click);

        }
        private void SetFontForControl()
        {
            //正文
            this.lblcontent.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14F, System.Drawing.FontStyle.Regular);
            //副标题;
            this.lbltitle.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14F, System.Drawing.FontStyle.Bold);


        }
        //按钮点击事件;
        public event EventHandler OpenActionEvent;
        /// <summary>
        /// 按钮点击事件;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnenter_Click(object sender, EventArgs e)
        {
            _myTimerClose.Enabled = false;
            if (OpenActionEvent != null)
            {
                // Subscribers are notified before the link is opened and before the popup closes.
                OpenActionEvent(this, e);
            }

            System.Diagnostics.Process.Start(_recommond);
            this.Close();
        }
        /// <summary>
        /// 定时关闭弹窗事件;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _myTimerClose_Tick(object sender, EventArgs e)
        {
            _myTimerClose.Enabled = false;
            this.Close();
        }
        /// <summary>
        /// 设置按钮样式
        /// </summary>
        private void SetImage()
        {
            // All four button states get the same background, so the button looks unchanged on
            // hover and press.
            btnenter.SetImage(t => t.HoverImage, ImageResource.core_main_btnbg);
            btnenter.SetImage(t => t.NormalImage, ImageResource.core_main_btnbg);
            btnenter.SetImage(t => t.SelectedImage, ImageResource.core_main_btnbg);
            btnenter.SetImage(t => t.DownImage, ImageResource.core_main_btnbg);
        }
    }
}
