namespace Curtain
{
    partial class frmCurtain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pb_dropright = new System.Windows.Forms.PictureBox();
            this.pb_dropleft = new System.Windows.Forms.PictureBox();
            this.pb_rightdown = new System.Windows.Forms.PictureBox();
            this.pb_rightup = new System.Windows.Forms.PictureBox();
            this.pb_leftdown = new System.Windows.Forms.PictureBox();
            this.pb_leftup = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dropright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dropleft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_rightdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_rightup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_leftdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_leftup)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_dropright
            // 
            this.pb_dropright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_dropright.BackColor = System.Drawing.Color.Transparent;
            this.pb_dropright.Image = global::Curtain.Properties.Resources.drop;
            this.pb_dropright.Location = new System.Drawing.Point(640, 0);
            this.pb_dropright.Name = "pb_dropright";
            this.pb_dropright.Size = new System.Drawing.Size(50, 305);
            this.pb_dropright.TabIndex = 0;
            this.pb_dropright.TabStop = false;
            this.pb_dropright.Visible = false;
            this.pb_dropright.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pb_dropright.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pb_dropright.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // pb_dropleft
            // 
            this.pb_dropleft.BackColor = System.Drawing.Color.Transparent;
            this.pb_dropleft.Image = global::Curtain.Properties.Resources.drop;
            this.pb_dropleft.Location = new System.Drawing.Point(40, 0);
            this.pb_dropleft.Name = "pb_dropleft";
            this.pb_dropleft.Size = new System.Drawing.Size(50, 305);
            this.pb_dropleft.TabIndex = 0;
            this.pb_dropleft.TabStop = false;
            this.pb_dropleft.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pb_dropleft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pb_dropleft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // pb_rightdown
            // 
            this.pb_rightdown.Location = new System.Drawing.Point(364, 125);
            this.pb_rightdown.Name = "pb_rightdown";
            this.pb_rightdown.Size = new System.Drawing.Size(100, 50);
            this.pb_rightdown.TabIndex = 1;
            this.pb_rightdown.TabStop = false;
            // 
            // pb_rightup
            // 
            this.pb_rightup.Location = new System.Drawing.Point(364, 27);
            this.pb_rightup.Name = "pb_rightup";
            this.pb_rightup.Size = new System.Drawing.Size(100, 50);
            this.pb_rightup.TabIndex = 1;
            this.pb_rightup.TabStop = false;
            // 
            // pb_leftdown
            // 
            this.pb_leftdown.Location = new System.Drawing.Point(251, 463);
            this.pb_leftdown.Name = "pb_leftdown";
            this.pb_leftdown.Size = new System.Drawing.Size(100, 50);
            this.pb_leftdown.TabIndex = 1;
            this.pb_leftdown.TabStop = false;
            // 
            // pb_leftup
            // 
            this.pb_leftup.BackColor = System.Drawing.Color.Transparent;
            this.pb_leftup.Image = global::Curtain.Properties.Resources.leftup;
            this.pb_leftup.InitialImage = null;
            this.pb_leftup.Location = new System.Drawing.Point(0, 0);
            this.pb_leftup.Name = "pb_leftup";
            this.pb_leftup.Size = new System.Drawing.Size(311, 457);
            this.pb_leftup.TabIndex = 1;
            this.pb_leftup.TabStop = false;
            // 
            // frmCurtain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(234)))));
            this.BackgroundImage = global::Curtain.Properties.Resources.leftup;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(730, 522);
            this.Controls.Add(this.pb_dropright);
            this.Controls.Add(this.pb_dropleft);
            this.Controls.Add(this.pb_leftup);
            this.Controls.Add(this.pb_rightdown);
            this.Controls.Add(this.pb_rightup);
            this.Controls.Add(this.pb_leftdown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCurtain";
            this.Text = "幕布";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmCurtain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_dropright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dropleft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_rightdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_rightup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_leftdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_leftup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pb_dropleft;
        private System.Windows.Forms.PictureBox pb_dropright;
        private System.Windows.Forms.PictureBox pb_leftup;
        private System.Windows.Forms.PictureBox pb_leftdown;
        private System.Windows.Forms.PictureBox pb_rightup;
        private System.Windows.Forms.PictureBox pb_rightdown;

    }
}
