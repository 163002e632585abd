namespace DorlaTo.Read.View
{
    partial class FrmResourceView1
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResourceView1));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxBg = new System.Windows.Forms.PictureBox();
            this.pictureButtonBg = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.resourcePlayerUc = new DorlaTo.Read.Controls.ResourcePlayerUc();
            this.panlToolBar = new DorlaTo.Common.Controls.CustomPanle.PanelEx();
            this.hideBtn = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.showBookBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.preBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.nextBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pictureButton2 = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pictureButton1 = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.panlShowBtn = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.rightCloseBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.leftCloseBtn = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonBg)).BeginInit();
            this.panlToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panlShowBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftCloseBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 300;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // pictureBoxBg
            // 
            this.pictureBoxBg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBg.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxBg.Location = new System.Drawing.Point(160, 10);
            this.pictureBoxBg.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBg.Name = "pictureBoxBg";
            this.pictureBoxBg.Size = new System.Drawing.Size(555, 404);
            this.pictureBoxBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBg.TabIndex = 0;
            this.pictureBoxBg.TabStop = false;
            this.pictureBoxBg.Visible = false;
            // 
            // pictureButtonBg
            // 
            this.pictureButtonBg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonBg.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonBg.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureButtonBg.DisenabledImage = null;
            this.pictureButtonBg.DownImage = null;
            this.pictureButtonBg.HoverImage = null;
            this.pictureButtonBg.Location = new System.Drawing.Point(623, 321);
            this.pictureButtonBg.Mode = false;
            this.pictureButtonBg.Name = "pictureButtonBg";
            this.pictureButtonBg.NormalImage = null;
            this.pictureButtonBg.Selected = false;
            this.pictureButtonBg.SelectedImage = null;
            this.pictureButtonBg.Size = new System.Drawing.Size(70, 70);
            this.pictureButtonBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureButtonBg.TabIndex = 6;
            this.pictureButtonBg.TabStop = false;
            this.pictureButtonBg.Click += new System.EventHandler(this.pictureButtonBg_Click);
            // 
            // resourcePlayerUc
            // 
            this.resourcePlayerUc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resourcePlayerUc.BackColor = System.Drawing.Color.Transparent;
            this.resourcePlayerUc.Location = new System.Drawing.Point(160, 10);
            this.resourcePlayerUc.Margin = new System.Windows.Forms.Padding(0);
            this.resourcePlayerUc.Name = "resourcePlayerUc";
            this.resourcePlayerUc.Size = new System.Drawing.Size(555, 404);
            this.resourcePlayerUc.TabIndex = 7;
            this.resourcePlayerUc.Visible = false;
            // 
            // panlToolBar
            // 
            this.panlToolBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panlToolBar.BackColor1 = System.Drawing.Color.Empty;
            this.panlToolBar.BorderColor = System.Drawing.Color.Empty;
            this.panlToolBar.Controls.Add(this.hideBtn);
            this.panlToolBar.Controls.Add(this.pictureBox2);
            this.panlToolBar.Controls.Add(this.pictureBox1);
            this.panlToolBar.Controls.Add(this.showBookBtn);
            this.panlToolBar.Controls.Add(this.preBtn);
            this.panlToolBar.Controls.Add(this.nextBtn);
            this.panlToolBar.Controls.Add(this.pictureButton2);
            this.panlToolBar.Controls.Add(this.pictureButton1);
            this.panlToolBar.Location = new System.Drawing.Point(224, 420);
            this.panlToolBar.Name = "panlToolBar";
            this.panlToolBar.Size = new System.Drawing.Size(427, 69);
            this.panlToolBar.TabIndex = 3;
            this.panlToolBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // hideBtn
            // 
            this.hideBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.hideBtn.DisenabledImage = null;
            this.hideBtn.DownImage = null;
            this.hideBtn.HoverImage = null;
            this.hideBtn.Location = new System.Drawing.Point(207, 0);
            this.hideBtn.Mode = false;
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.NormalImage = null;
            this.hideBtn.Selected = false;
            this.hideBtn.SelectedImage = null;
            this.hideBtn.Size = new System.Drawing.Size(24, 24);
            this.hideBtn.TabIndex = 14;
            this.hideBtn.TabStop = false;
            this.hideBtn.Click += new System.EventHandler(this.hideBtn_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(318, 27);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(127, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // showBookBtn
            // 
            this.showBookBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.showBookBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.showBookBtn.DisenabledImage = null;
            this.showBookBtn.DownImage = null;
            this.showBookBtn.HoverImage = null;
            this.showBookBtn.Location = new System.Drawing.Point(349, 27);
            this.showBookBtn.Mode = false;
            this.showBookBtn.Name = "showBookBtn";
            this.showBookBtn.NormalImage = null;
            this.showBookBtn.Selected = false;
            this.showBookBtn.SelectedImage = null;
            this.showBookBtn.Size = new System.Drawing.Size(28, 28);
            this.showBookBtn.TabIndex = 11;
            this.showBookBtn.TabStop = false;
            this.showBookBtn.Click += new System.EventHandler(this.showBookBtn_Click);
            // 
            // preBtn
            // 
            this.preBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.preBtn.DisenabledImage = null;
            this.preBtn.DownImage = null;
            this.preBtn.HoverImage = null;
            this.preBtn.Location = new System.Drawing.Point(152, 27);
            this.preBtn.Mode = false;
            this.preBtn.Name = "preBtn";
            this.preBtn.NormalImage = null;
            this.preBtn.Selected = false;
            this.preBtn.SelectedImage = null;
            this.preBtn.Size = new System.Drawing.Size(28, 28);
            this.preBtn.TabIndex = 10;
            this.preBtn.TabStop = false;
            this.preBtn.Click += new System.EventHandler(this.preBtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.nextBtn.DisenabledImage = null;
            this.nextBtn.DownImage = null;
            this.nextBtn.HoverImage = null;
            this.nextBtn.Location = new System.Drawing.Point(255, 27);
            this.nextBtn.Mode = false;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.NormalImage = null;
            this.nextBtn.Selected = false;
            this.nextBtn.SelectedImage = null;
            this.nextBtn.Size = new System.Drawing.Size(28, 28);
            this.nextBtn.TabIndex = 9;
            this.nextBtn.TabStop = false;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // pictureButton2
            // 
            this.pictureButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureButton2.DisenabledImage = null;
            this.pictureButton2.DownImage = null;
            this.pictureButton2.HoverImage = null;
            this.pictureButton2.Location = new System.Drawing.Point(84, 27);
            this.pictureButton2.Mode = false;
            this.pictureButton2.Name = "pictureButton2";
            this.pictureButton2.NormalImage = null;
            this.pictureButton2.Selected = false;
            this.pictureButton2.SelectedImage = null;
            this.pictureButton2.Size = new System.Drawing.Size(28, 28);
            this.pictureButton2.TabIndex = 8;
            this.pictureButton2.TabStop = false;
            // 
            // pictureButton1
            // 
            this.pictureButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureButton1.DisenabledImage = null;
            this.pictureButton1.DownImage = null;
            this.pictureButton1.HoverImage = null;
            this.pictureButton1.Location = new System.Drawing.Point(36, 27);
            this.pictureButton1.Mode = true;
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.NormalImage = null;
            this.pictureButton1.Selected = false;
            this.pictureButton1.SelectedImage = null;
            this.pictureButton1.Size = new System.Drawing.Size(28, 28);
            this.pictureButton1.TabIndex = 7;
            this.pictureButton1.TabStop = false;
            // 
            // panlShowBtn
            // 
            this.panlShowBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panlShowBtn.BackColor = System.Drawing.Color.Transparent;
            this.panlShowBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.panlShowBtn.DisenabledImage = null;
            this.panlShowBtn.DownImage = null;
            this.panlShowBtn.HoverImage = null;
            this.panlShowBtn.Location = new System.Drawing.Point(408, 461);
            this.panlShowBtn.Mode = false;
            this.panlShowBtn.Name = "panlShowBtn";
            this.panlShowBtn.NormalImage = null;
            this.panlShowBtn.Selected = false;
            this.panlShowBtn.SelectedImage = null;
            this.panlShowBtn.Size = new System.Drawing.Size(59, 28);
            this.panlShowBtn.TabIndex = 4;
            this.panlShowBtn.TabStop = false;
            this.panlShowBtn.Visible = false;
            this.panlShowBtn.Click += new System.EventHandler(this.panlShowBtn_Click);
            // 
            // rightCloseBtn
            // 
            this.rightCloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rightCloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.rightCloseBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rightCloseBtn.DisenabledImage = null;
            this.rightCloseBtn.DownImage = null;
            this.rightCloseBtn.HoverImage = null;
            this.rightCloseBtn.Location = new System.Drawing.Point(825, 434);
            this.rightCloseBtn.Mode = false;
            this.rightCloseBtn.Name = "rightCloseBtn";
            this.rightCloseBtn.NormalImage = null;
            this.rightCloseBtn.Selected = false;
            this.rightCloseBtn.SelectedImage = null;
            this.rightCloseBtn.Size = new System.Drawing.Size(50, 50);
            this.rightCloseBtn.TabIndex = 6;
            this.rightCloseBtn.TabStop = false;
            this.rightCloseBtn.Visible = false;
            this.rightCloseBtn.Click += new System.EventHandler(this.rightCloseBtn_Click);
            // 
            // leftCloseBtn
            // 
            this.leftCloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftCloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.leftCloseBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.leftCloseBtn.DisenabledImage = null;
            this.leftCloseBtn.DownImage = null;
            this.leftCloseBtn.HoverImage = null;
            this.leftCloseBtn.Location = new System.Drawing.Point(0, 434);
            this.leftCloseBtn.Mode = false;
            this.leftCloseBtn.Name = "leftCloseBtn";
            this.leftCloseBtn.NormalImage = null;
            this.leftCloseBtn.Selected = false;
            this.leftCloseBtn.SelectedImage = null;
            this.leftCloseBtn.Size = new System.Drawing.Size(50, 50);
            this.leftCloseBtn.TabIndex = 5;
            this.leftCloseBtn.TabStop = false;
            this.leftCloseBtn.Visible = false;
            this.leftCloseBtn.Click += new System.EventHandler(this.leftCloseBtn_Click);
            // 
            // FrmResourceView1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(875, 489);
            this.Controls.Add(this.pictureButtonBg);
            this.Controls.Add(this.pictureBoxBg);
            this.Controls.Add(this.resourcePlayerUc);
            this.Controls.Add(this.panlToolBar);
            this.Controls.Add(this.panlShowBtn);
            this.Controls.Add(this.rightCloseBtn);
            this.Controls.Add(this.leftCloseBtn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(155, 0);
            this.Name = "FrmResourceView1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmResourceView1";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonBg)).EndInit();
            this.panlToolBar.ResumeLayout(false);
            this.panlToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panlShowBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftCloseBtn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DorlaTo.Common.Controls.CustomPanle.PanelEx panlToolBar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DorlaTo.Common.Controls.CustomButton.PictureButton showBookBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton preBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton nextBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pictureButton2;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pictureButton1;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx hideBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx panlShowBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton leftCloseBtn;
        private DorlaTo.Common.Controls.CustomButton.PictureButton rightCloseBtn;
        private System.Windows.Forms.Timer timer;
        private DorlaTo.Read.Controls.ResourcePlayerUc resourcePlayerUc;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pictureButtonBg;
        private System.Windows.Forms.PictureBox pictureBoxBg;
    }
}
