/*
 * One row of the drop-down list: an icon inside a BorderPanel, a text label, and a close button
 * that is visible only while the row is selected. Mouse enter, leave and click on any child are
 * re-raised as the row's own events, so a parent subscribed to the row sees them wherever the
 * pointer is. The close button also swaps between its normal and hover images. Zoom refits the
 * children after the parent changes the row's height, and disposing the row disposes its icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;

namespace DorlaTo.Common.Controls.CustomCombox
{
    public class StateComboboxItem : UserControl
    {
        private bool _isSelected;//是否选中

        public StateComboboxItem(string id, Image img, string comment, Image imgCloseNormal, Image imgCloseHover)
        {
            InitializeComponent();
            picClose.MouseEnter += new System.EventHandler(this.picClose_MouseEnter);
            picImage.MouseEnter += new System.EventHandler(this.lblMessage_MouseEnter);
            lblMessage.MouseEnter += new System.EventHandler(this.lblMessage_MouseEnter);
            picClose.MouseLeave += new System.EventHandler(this.picClose_MouseLeave);
            picImage.MouseLeave += new System.EventHandler(this.lblMessage_MouseLeave);
            lblMessage.MouseLeave += new System.EventHandler(this.lblMessage_MouseLeave);
            lblMessage.MouseClick += new MouseEventHandler(lblMessage_MouseClick);
            // picClose shares the click forwarder, so one click on the close button raises both
            // the row's MouseClick and any CloseClick subscribers.
            picClose.MouseClick += new MouseEventHandler(lblMessage_MouseClick);
            picImage.MouseClick += new MouseEventHandler(lblMessage_MouseClick);

            picClose.Visible = false;

            // An empty id or comment is skipped: ID stays null and the label keeps its designer
            // text.
            if (!string.IsNullOrEmpty(id)) this.ID = id;
            if (!string.IsNullOrEmpty(comment)) this.Comment = comment;
            if (img != null) this.Image = img;
            // CloseImage starts as the normal image only when one is given. HoverCloseImage is
            // stored even when null, and hovering then shows no image.
            if (imgCloseNormal != null) this.CloseImage = NormalCloseImage = imgCloseNormal;
            HoverCloseImage = imgCloseHover;
            // Centers the close button vertically: (26 - 16) / 2 = 5 at the designer height.
            picClose.Location = new Point(picClose.Location.X, (this.Height - picClose.Height) / 2);//图片定位
            this.Disposed += StateComboboxItem_Disposed;
        }

        #region 用户触发事件

        void lblMessage_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        //在子物体中触动父空间的悬停事件
        void lblMessage_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        void lblMessage_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        void picClose_MouseLeave(object sender, EventArgs e)
        {
            this.CloseImage = NormalCloseImage;
            lblMessage_MouseLeave(sender, e);
        }

        void picClose_MouseEnter(object sender, EventArgs e)
        {
            this.CloseImage = HoverCloseImage;
            lblMessage_MouseEnter(sender, e);
        }

        #endregion

        public void Zoom()
        {
            // Example for a row grown to 40: the border panel becomes 38x38, picImage (anchored on
            // all sides inside it) follows to 36x36, and the label starts at x 38.
            borderPanel1.Size = new System.Drawing.Size(this.Height - 2, this.Height - 2);
            lblMessage.Location = new Point(picImage.Height + 2, 0);
            picClose.Location = new Point(picClose.Location.X, (this.Height - picClose.Height) / 2);
        }

        public void SetBorderWidth(int width)
        {
            borderPanel1.BorderWidth = width;
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            // Selection and close-button visibility are a single state: setting IsSelected shows
            // or hides the button.
            set { picClose.Visible = _isSelected = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public Image Image { get { return picImage.Image; } set { picImage.Image = value; } }

        /// <summary>
        /// 关闭按钮图片
        /// </summary>
        public Image CloseImage { get { return picClose.Image; } set { picClose.Image = value; } }

        /// <summary>
        /// 小按钮
        /// </summary>
        public Image NormalCloseImage { get; set; }
        public Image HoverCloseImage { get; set; }


        /// <summary>
        /// 评论
        /// </summary>
        public string Comment { get { return lblMessage.Text; } set { lblMessage.Text = value; } }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public event System.EventHandler CloseClick
        {
            add { picClose.Click += value; }
            remove { picClose.Click -= value; }
        }

        private void StateComboboxItem_Disposed(object sender, System.EventArgs e)
        {
            // The row owns the icon passed to its constructor and disposes it along with itself,
            // so that Image must not be reused after the row is disposed.
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }

        #region 组件设计器生成的代码

        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox picClose;
        private BorderPanel borderPanel1;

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

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.borderPanel1 = new BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.Location = new Point(27, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(127, 26);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "label1";
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.BackColor = Color.Transparent;
            this.picClose.Location = new Point(135, 4);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(16, 16);
            this.picClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            // 
            // picImage
            // 
            this.picImage.BackColor = Color.Transparent;
            this.picImage.BorderStyle = BorderStyle.None;
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.Location = new Point(1, 1);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(22, 22);
            this.picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = Color.Transparent;
            this.borderPanel1.BorderColor = Color.FromArgb(68, 153, 194);
            this.borderPanel1.BorderWidth = 0;
            this.borderPanel1.Controls.Add(this.picImage);
            this.borderPanel1.Location = new Point(1, 1);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(24, 24);
            this.borderPanel1.TabIndex = 3;
            // 
            // StateComboboxItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(218, 238, 251);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblMessage);
            this.Name = "StateComboboxItem";
            this.Size = new System.Drawing.Size(157, 26);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
