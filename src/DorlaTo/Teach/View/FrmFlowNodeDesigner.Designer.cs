namespace DorlaTo.Teach.View
{
    partial class FrmFlowNodeDesigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new DorlaTo.Common.Controls.CustomPanle.PanelEx();
            this.btnClose1 = new DorlaTo.Common.Controls.CustomButton.ButtonPEx();
            this.btnMin1 = new DorlaTo.Common.Controls.CustomButton.ButtonPEx();
            this.ucNavigate1 = new DorlaTo.Teach.Controls.LanriViaNavigate();
            this.pnlCenter = new DorlaTo.Common.Controls.CustomPanle.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pct8 = new System.Windows.Forms.PictureBox();
            this.pct6 = new System.Windows.Forms.PictureBox();
            this.pct7 = new System.Windows.Forms.PictureBox();
            this.pct5 = new System.Windows.Forms.PictureBox();
            this.pct4 = new System.Windows.Forms.PictureBox();
            this.pct3 = new System.Windows.Forms.PictureBox();
            this.pct2 = new System.Windows.Forms.PictureBox();
            this.pct1 = new System.Windows.Forms.PictureBox();
            this.pnlContent = new DorlaTo.Common.Controls.CustomPanle.PanelEx();
            this.pctShadow = new System.Windows.Forms.PictureBox();
            this.btnRight = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnLeft = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.pnlBottom.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctShadow)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor1 = System.Drawing.Color.Transparent;
            this.pnlBottom.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlBottom.BorderWidth = 0;
            this.pnlBottom.Controls.Add(this.btnClose1);
            this.pnlBottom.Controls.Add(this.btnMin1);
            this.pnlBottom.Controls.Add(this.ucNavigate1);
            this.pnlBottom.CornerMode = DorlaTo.Common.Controls.CustomPanle.CornerMode.None;
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.GradientMode = DorlaTo.Common.Controls.CustomPanle.GradientMode.Vertical;
            this.pnlBottom.Location = new System.Drawing.Point(0, 701);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1024, 63);
            this.pnlBottom.TabIndex = 50;
            // 
            // btnClose1
            // 
            this.btnClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose1.BackColor = System.Drawing.Color.Transparent;
            this.btnClose1.DownImage = null;
            this.btnClose1.HoverImage = null;
            this.btnClose1.Ismclick = false;
            this.btnClose1.Location = new System.Drawing.Point(970, 21);
            this.btnClose1.Model = false;
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.NormalImage = null;
            this.btnClose1.Selected = false;
            this.btnClose1.SelectImage = null;
            this.btnClose1.Size = new System.Drawing.Size(30, 30);
            this.btnClose1.TabIndex = 55;
            // 
            // btnMin1
            // 
            this.btnMin1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin1.BackColor = System.Drawing.Color.Transparent;
            this.btnMin1.DownImage = null;
            this.btnMin1.HoverImage = null;
            this.btnMin1.Ismclick = false;
            this.btnMin1.Location = new System.Drawing.Point(939, 21);
            this.btnMin1.Model = false;
            this.btnMin1.Name = "btnMin1";
            this.btnMin1.NormalImage = null;
            this.btnMin1.Selected = false;
            this.btnMin1.SelectImage = null;
            this.btnMin1.Size = new System.Drawing.Size(30, 30);
            this.btnMin1.TabIndex = 54;
            // 
            // ucNavigate1
            // 
            this.ucNavigate1.BackColor = System.Drawing.Color.Transparent;
            this.ucNavigate1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucNavigate1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucNavigate1.Location = new System.Drawing.Point(231, 1);
            this.ucNavigate1.Margin = new System.Windows.Forms.Padding(0);
            this.ucNavigate1.Name = "ucNavigate1";
            this.ucNavigate1.Size = new System.Drawing.Size(562, 61);
            this.ucNavigate1.TabIndex = 0;
            this.ucNavigate1.ViewModel = null;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCenter.BackColor1 = System.Drawing.Color.Transparent;
            this.pnlCenter.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlCenter.BorderWidth = 0;
            this.pnlCenter.Controls.Add(this.panel1);
            this.pnlCenter.Controls.Add(this.pctShadow);
            this.pnlCenter.Controls.Add(this.btnRight);
            this.pnlCenter.Controls.Add(this.btnLeft);
            this.pnlCenter.CornerMode = DorlaTo.Common.Controls.CustomPanle.CornerMode.None;
            this.pnlCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(1000, 684);
            this.pnlCenter.TabIndex = 51;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(176)))), ((int)(((byte)(173)))));
            this.panel1.Controls.Add(this.pct8);
            this.panel1.Controls.Add(this.pct6);
            this.panel1.Controls.Add(this.pct7);
            this.panel1.Controls.Add(this.pct5);
            this.panel1.Controls.Add(this.pct4);
            this.panel1.Controls.Add(this.pct3);
            this.panel1.Controls.Add(this.pct2);
            this.panel1.Controls.Add(this.pct1);
            this.panel1.Controls.Add(this.pnlContent);
            this.panel1.Location = new System.Drawing.Point(110, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 620);
            this.panel1.TabIndex = 4;
            // 
            // pct8
            // 
            this.pct8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pct8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pct8.Location = new System.Drawing.Point(0, 13);
            this.pct8.Name = "pct8";
            this.pct8.Size = new System.Drawing.Size(14, 594);
            this.pct8.TabIndex = 10;
            this.pct8.TabStop = false;
            // 
            // pct6
            // 
            this.pct6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pct6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pct6.Location = new System.Drawing.Point(14, 607);
            this.pct6.Name = "pct6";
            this.pct6.Size = new System.Drawing.Size(752, 13);
            this.pct6.TabIndex = 9;
            this.pct6.TabStop = false;
            // 
            // pct7
            // 
            this.pct7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pct7.Location = new System.Drawing.Point(0, 607);
            this.pct7.Name = "pct7";
            this.pct7.Size = new System.Drawing.Size(14, 13);
            this.pct7.TabIndex = 8;
            this.pct7.TabStop = false;
            // 
            // pct5
            // 
            this.pct5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pct5.Location = new System.Drawing.Point(766, 607);
            this.pct5.Name = "pct5";
            this.pct5.Size = new System.Drawing.Size(14, 13);
            this.pct5.TabIndex = 7;
            this.pct5.TabStop = false;
            // 
            // pct4
            // 
            this.pct4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pct4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pct4.Location = new System.Drawing.Point(766, 13);
            this.pct4.Name = "pct4";
            this.pct4.Size = new System.Drawing.Size(14, 594);
            this.pct4.TabIndex = 6;
            this.pct4.TabStop = false;
            // 
            // pct3
            // 
            this.pct3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pct3.Location = new System.Drawing.Point(766, 0);
            this.pct3.Name = "pct3";
            this.pct3.Size = new System.Drawing.Size(14, 13);
            this.pct3.TabIndex = 5;
            this.pct3.TabStop = false;
            // 
            // pct2
            // 
            this.pct2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pct2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pct2.Location = new System.Drawing.Point(14, 0);
            this.pct2.Name = "pct2";
            this.pct2.Size = new System.Drawing.Size(752, 13);
            this.pct2.TabIndex = 4;
            this.pct2.TabStop = false;
            // 
            // pct1
            // 
            this.pct1.Location = new System.Drawing.Point(0, 0);
            this.pct1.Name = "pct1";
            this.pct1.Size = new System.Drawing.Size(14, 13);
            this.pct1.TabIndex = 3;
            this.pct1.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor1 = System.Drawing.Color.Transparent;
            this.pnlContent.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlContent.BorderWidth = 0;
            this.pnlContent.Location = new System.Drawing.Point(14, 13);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(752, 594);
            this.pnlContent.TabIndex = 2;
            // 
            // pctShadow
            // 
            this.pctShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctShadow.Location = new System.Drawing.Point(0, 0);
            this.pctShadow.Name = "pctShadow";
            this.pctShadow.Size = new System.Drawing.Size(1000, 20);
            this.pctShadow.TabIndex = 3;
            this.pctShadow.TabStop = false;
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.IsSelected = false;
            this.btnRight.Location = new System.Drawing.Point(910, 288);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(80, 80);
            this.btnRight.TabIndex = 1;
            this.btnRight.Text = "imageButton2";
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.IsSelected = false;
            this.btnLeft.Location = new System.Drawing.Point(9, 288);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(80, 80);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "imageButton1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.Location = new System.Drawing.Point(2, 685);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1000, 17);
            this.hScrollBar1.TabIndex = 52;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.Location = new System.Drawing.Point(1003, 4);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 697);
            this.vScrollBar1.TabIndex = 53;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // FrmFlowNodeDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(176)))), ((int)(((byte)(173)))));
            this.ClientSize = new System.Drawing.Size(1024, 764);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.pnlCenter);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFlowNodeDesigner";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "备授课";
            this.pnlBottom.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pct8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctShadow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DorlaTo.Common.Controls.CustomPanle.PanelEx pnlBottom;
        private DorlaTo.Common.Controls.CustomPanle.PanelEx pnlCenter;
        private DorlaTo.Common.Controls.CustomPanle.PanelEx pnlContent;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnRight;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnLeft;
        private DorlaTo.Teach.Controls.LanriViaNavigate ucNavigate1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.PictureBox pctShadow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pct1;
        private System.Windows.Forms.PictureBox pct8;
        private System.Windows.Forms.PictureBox pct6;
        private System.Windows.Forms.PictureBox pct7;
        private System.Windows.Forms.PictureBox pct5;
        private System.Windows.Forms.PictureBox pct4;
        private System.Windows.Forms.PictureBox pct3;
        private System.Windows.Forms.PictureBox pct2;
        private DorlaTo.Common.Controls.CustomButton.ButtonPEx btnClose1;
        private DorlaTo.Common.Controls.CustomButton.ButtonPEx btnMin1;
    }
}
