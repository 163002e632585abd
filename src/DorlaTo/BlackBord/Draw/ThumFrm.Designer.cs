namespace DorlaTo.BlackBord.Draw
{
    partial class ThumFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.imgBtnClose = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.pboxBottom = new System.Windows.Forms.PictureBox();
            this.pnlcontent = new System.Windows.Forms.Panel();
            this.pboxleft = new System.Windows.Forms.PictureBox();
            this.pboxright = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.scrollBarEx1 = new DorlaTo.BlackBord.controls.ScrollBarEx();
            this.btnDele = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnAdd = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.imgBtnClose);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(137, 22);
            this.pnlTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(40)))), ((int)(((byte)(15)))));
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = "缩略图";
            // 
            // imgBtnClose
            // 
            this.imgBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.imgBtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgBtnClose.IsSelected = false;
            this.imgBtnClose.Location = new System.Drawing.Point(120, 6);
            this.imgBtnClose.Name = "imgBtnClose";
            this.imgBtnClose.Size = new System.Drawing.Size(12, 12);
            this.imgBtnClose.TabIndex = 16;
            this.imgBtnClose.TabStop = false;
            this.imgBtnClose.Text = "pictureButtonEx2";
            // 
            // pboxBottom
            // 
            this.pboxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.pboxBottom.Location = new System.Drawing.Point(0, 399);
            this.pboxBottom.Name = "pboxBottom";
            this.pboxBottom.Size = new System.Drawing.Size(137, 21);
            this.pboxBottom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxBottom.TabIndex = 1;
            this.pboxBottom.TabStop = false;
            // 
            // pnlcontent
            // 
            this.pnlcontent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontent.AutoScroll = true;
            this.pnlcontent.BackColor = System.Drawing.Color.Transparent;
            this.pnlcontent.Location = new System.Drawing.Point(1, 22);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Size = new System.Drawing.Size(135, 335);
            this.pnlcontent.TabIndex = 2;
            // 
            // pboxleft
            // 
            this.pboxleft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pboxleft.BackColor = System.Drawing.Color.Transparent;
            this.pboxleft.Location = new System.Drawing.Point(0, 21);
            this.pboxleft.Name = "pboxleft";
            this.pboxleft.Size = new System.Drawing.Size(1, 376);
            this.pboxleft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxleft.TabIndex = 17;
            this.pboxleft.TabStop = false;
            // 
            // pboxright
            // 
            this.pboxright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxright.BackColor = System.Drawing.Color.Transparent;
            this.pboxright.Location = new System.Drawing.Point(136, 22);
            this.pboxright.Name = "pboxright";
            this.pboxright.Size = new System.Drawing.Size(1, 376);
            this.pboxright.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxright.TabIndex = 18;
            this.pboxright.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.scrollBarEx1);
            this.panel1.Location = new System.Drawing.Point(115, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 335);
            this.panel1.TabIndex = 19;
            // 
            // scrollBarEx1
            // 
            this.scrollBarEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollBarEx1.Location = new System.Drawing.Point(2, 2);
            this.scrollBarEx1.Name = "scrollBarEx1";
            this.scrollBarEx1.Size = new System.Drawing.Size(12, 335);
            this.scrollBarEx1.TabIndex = 0;
            this.scrollBarEx1.Visible = false;
            // 
            // btnDele
            // 
            this.btnDele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDele.BackColor = System.Drawing.Color.Transparent;
            this.btnDele.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDele.IsSelected = false;
            this.btnDele.Location = new System.Drawing.Point(77, 364);
            this.btnDele.Name = "btnDele";
            this.btnDele.Size = new System.Drawing.Size(25, 28);
            this.btnDele.TabIndex = 16;
            this.btnDele.TabStop = false;
            this.btnDele.Text = "pictureButtonEx2";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.IsSelected = false;
            this.btnAdd.Location = new System.Drawing.Point(34, 364);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(25, 28);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "pictureButtonEx2";
            // 
            // ThumFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(45)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(137, 420);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pboxright);
            this.Controls.Add(this.pboxleft);
            this.Controls.Add(this.btnDele);
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.pboxBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ThumFrm";
            this.ShowInTaskbar = false;
            this.Text = "ThumFrm";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox pboxBottom;
        private System.Windows.Forms.Panel pnlcontent;
        private DorlaTo.Common.Controls.CustomButton.ImageButton imgBtnClose;
        private System.Windows.Forms.PictureBox pboxleft;
        private System.Windows.Forms.PictureBox pboxright;
        private System.Windows.Forms.Label label1;
        private DorlaTo.BlackBord.controls.ScrollBarEx scrollBarEx1;
        private System.Windows.Forms.Panel panel1;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnDele;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnAdd;
    }
}
