/*
 * Makes a picture box that shows a normal, hover or pressed image according to the mouse, with a
 * white text label centred on top and the image stretched to fill the box. Mouse events on the
 * label are passed to the box's own overrides, so pointing at or pressing the text acts the same
 * as the box. The two constructors set the label up alike, but only the container overload turns
 * on label AutoSize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;
using System.ComponentModel;

namespace DorlaTo.Read.Controls.CustomButton
{
    public class ThreeTypeButton : PictureBox
    {
        #region property

        /// <summary>
        /// NormalImage is displayed as soon as it is set, whereas OverImage and DownImage are used
        /// only when mouse events arrive.
        /// </summary>
        public Image NormalImage { get { return _normalimg; } set { _normalimg = value; Image = _normalimg; } }
        public Image OverImage { get { return _overimg; } set { _overimg = value; } }
        public Image DownImage { get { return _downimg; } set { _downimg = value; } }
        public string Label { get { return _text; } set { _text = value; _label.Text = _text; } }

        private Image _normalimg = null;
        private Image _overimg = null;
        private Image _downimg = null;
        /// <summary>
        /// Created when the field is initialised, so both constructors can configure it before or
        /// after InitializeComponent.
        /// </summary>
        private Label _label = new Label();
        private string _text = string.Empty;

        #endregion

        /// <summary>
        /// This overload leaves the label's AutoSize at its default, so the label keeps a fixed
        /// size. The container overload sets it to true.
        /// </summary>
        public ThreeTypeButton()
        {
            InitializeComponent();

            BackColor = Color.Transparent;

            SizeMode = PictureBoxSizeMode.StretchImage;

            Controls.Add(_label);
            _label.ForeColor = Color.White;
            _label.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);

            Registor();
        }

        public ThreeTypeButton(IContainer container)
        {
            // Required for Windows.Forms Class Support
            container.Add(this);

            this.BackColor = Color.Transparent;

            SizeMode = PictureBoxSizeMode.StretchImage;

            _label.ForeColor = Color.White;
            _label.AutoSize = true;

            _label.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);

            Controls.Add(_label);

            Registor();

            // Here InitializeComponent only creates the components container, so calling it last
            // does not disturb the label setup.
            InitializeComponent();
        }

        private void Registor()
        {
            _label.MouseDown += new MouseEventHandler(_lable_MouseDown);
            _label.MouseEnter += new EventHandler(_label_MouseEnter);
            _label.MouseLeave += new EventHandler(_label_MouseLeave);
            _label.MouseUp += new MouseEventHandler(_label_MouseUp);
            _label.SizeChanged += new EventHandler(_label_SizeChanged);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Image = _downimg;
            base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Image = _overimg;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Image = _normalimg;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release returns to the hover image rather than the normal one, because the pointer
            // is normally still over the button.
            Image = _overimg;
            base.OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Re-centres the label when the box resizes. Changes to the label's own size are
            // handled in _label_SizeChanged.
            _label.Location = new Point((this.Width - _label.Width) / 2, (this.Height - _label.Height) / 2);
            base.OnSizeChanged(e);
        }

        #region event handler

        /// <summary>
        /// The forwarded event carries coordinates relative to the label, which is harmless here
        /// because the overrides ignore the position.
        /// </summary>
        private void _label_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void _label_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// Moving onto the label makes the box raise MouseLeave, which shows the normal image.
        /// Forwarding the label's MouseEnter restores the hover image.
        /// </summary>
        private void _label_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void _lable_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void _label_SizeChanged(object sender, EventArgs e)
        {
            _label.Location = new Point((this.Width - _label.Width) / 2, (this.Height - _label.Height) / 2);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion
    }
}
