namespace DorlaTo.Read.ToolBar.Custom
{
    partial class FrmBasicFace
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
            this.leftcorner = new System.Windows.Forms.PictureBox();
            this.pctRightCorner = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closeBtn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).BeginInit();
            this.SuspendLayout();
            // 
            // leftcorner
            // 
            this.leftcorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftcorner.BackColor = System.Drawing.Color.White;
            this.leftcorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftcorner.InitialImage = null;
            this.leftcorner.Location = new System.Drawing.Point(5, 395);
            this.leftcorner.Name = "leftcorner";
            this.leftcorner.Size = new System.Drawing.Size(10, 10);
            this.leftcorner.TabIndex = 5;
            this.leftcorner.TabStop = false;
            this.leftcorner.Visible = false;
            // 
            // pctRightCorner
            // 
            this.pctRightCorner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctRightCorner.BackColor = System.Drawing.Color.White;
            this.pctRightCorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pctRightCorner.InitialImage = null;
            this.pctRightCorner.Location = new System.Drawing.Point(348, 395);
            this.pctRightCorner.Name = "pctRightCorner";
            this.pctRightCorner.Size = new System.Drawing.Size(10, 10);
            this.pctRightCorner.TabIndex = 4;
            this.pctRightCorner.TabStop = false;
            this.pctRightCorner.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 6;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.DownImage = null;
            this.closeBtn.Location = new System.Drawing.Point(342, 9);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImage = null;
            this.closeBtn.Selected = false;
            this.closeBtn.SelectedImage = null;
            this.closeBtn.Size = new System.Drawing.Size(14, 14);
            this.closeBtn.TabIndex = 13;
            this.closeBtn.Visible = false;
            // 
            // FrmBasicFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(362, 407);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.leftcorner);
            this.Controls.Add(this.pctRightCorner);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBasicFace";
            this.ShowInTaskbar = false;
            this.Text = "Form5";
            this.Load += new System.EventHandler(this.Form5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.PictureBox pctRightCorner;
        public System.Windows.Forms.PictureBox leftcorner;
        private System.Windows.Forms.Label label1;
        protected DorlaTo.Common.Controls.CustomButton.ButtonEx closeBtn;
    }
}
