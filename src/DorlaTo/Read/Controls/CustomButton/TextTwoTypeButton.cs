/*
 * Makes a picture box with a centred text label that switches between a normal and a selected
 * look, each look being an image plus a label colour. Clicks on the box or on the label go through
 * OnClick, which sets Selected to true. Nothing in this class sets Selected back to false, so the
 * owner must clear it. The label is re-centred whenever either the box or the label changes size.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;



namespace DorlaTo.Read.Controls.CustomButton
{
    public class TextTwoTypeButton : PictureBox
    {
        #region property

        /// <summary>
        /// Created in InitializeComponent, which the constructor runs first because every setter
        /// below writes to this label.
        /// </summary>
        private Label _lbl;

        private string _label = string.Empty;
        private Image _selectedimg = null;
        private Image _normalimg = null;
        private bool _selected = false;
        private Color _selectedclr = Color.White;
        private Color _normalclr = Color.Black;

        public string Label
        {
            get { return _label; }
            set
            {
                _label = value;
                _lbl.Text = _label;
            }
        }


        public Image SelectedImage
        {
            get { return _selectedimg; }
            // Only stores the image; it is shown the next time Selected is set to true.
            set { _selectedimg = value; }
        }
        
        public Image NormalImage
        {
            get { return _normalimg; }
            set
            {
                _normalimg = value;
                // Shows the image at once, even while Selected is true; the next assignment to
                // Selected restores the image that matches the state.
                Image = _normalimg;
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // Image and label colour are switched together, so the two always match the
                // current state.
                if (_selected)
                {
                    Image = _selectedimg;
                    _lbl.ForeColor = _selectedclr;
                }
                else
                {
                    Image = _normalimg;
                    _lbl.ForeColor = _normalclr;
                }
            }
        }

        public Color SelectedColor
        {
            get { return _selectedclr; }
            set
            {
                _selectedclr = value;
                // The colour is applied at once only if the button is already selected; otherwise
                // it waits for Selected to become true.
                if (_selected)
                    _lbl.ForeColor = _selectedclr;
            }
        }

        public Color NormalColor
        {
            get { return _normalclr; }
            set
            {
                _normalclr = value;
                if (!_selected)
                    _lbl.ForeColor = _normalclr;
            }
        }

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates _lbl, which the font, event and layout steps
        /// then use.
        /// </summary>
        public TextTwoTypeButton()
        {
            InitializeComponent();
            SetFontForControl();
            Registor();
            Inital();
        }

        private void SetFontForControl()
        {
            _lbl.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
        }

        private void Registor()
        {
            // The label covers part of the box and would take those clicks itself, so they are
            // forwarded here to select the button.
            _lbl.Click += new EventHandler(_lbl_Click);
            _lbl.SizeChanged += new EventHandler(_lbl_SizeChanged);
            this.SizeChanged += new EventHandler(TextTowTypeButton_SizeChanged);
        }

        private void Inital()
        {
            this.Controls.Add(_lbl);
            Adjustlbl();
        }

        protected override void OnClick(EventArgs e)
        {
            // Sets the selected state through Selected, so image and colour change on click.
            Selected = true;
            base.OnClick(e);
        }

        private void Adjustlbl()
        {
            // Centres the label in the box. For example, a box 100 wide with a label 53 wide puts
            // the label at x = (100 - 53) / 2 = 23. A label larger than the box gets a negative
            // coordinate and is cropped evenly on both sides.
            _lbl.Location = new Point((this.Width - _lbl.Width) / 2, (this.Height - _lbl.Height) / 2);
        }

        #region event handler

        protected void _lbl_Click(object sender, EventArgs e)
        {
            // Re-enters through OnClick, so a label click both selects the button and raises the
            // button's own Click event.
            OnClick(EventArgs.Empty);
        }

        protected void _lbl_SizeChanged(object sender, EventArgs e)
        {
            Adjustlbl();
        }

        private void TextTowTypeButton_Load(object sender, EventArgs e)
        {
            Adjustlbl();
        }

        private void TextTowTypeButton_SizeChanged(object sender, EventArgs e)
        {
            Adjustlbl();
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
            this._lbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbl
            // 
            this._lbl.AutoSize = true;
            this._lbl.Location = new System.Drawing.Point(43, 53);
            this._lbl.Name = "_lbl";
            this._lbl.Size = new System.Drawing.Size(53, 20);
            this._lbl.TabIndex = 0;
            this._lbl.Text = "label1";
            this.Controls.Add(this._lbl);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }
}
