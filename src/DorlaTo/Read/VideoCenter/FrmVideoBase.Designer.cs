namespace DorlaTo.Read.VideoCenter
{
    partial class FrmVideoBase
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.title = new System.Windows.Forms.Label();
            this.iconPic = new System.Windows.Forms.PictureBox();
            this.closeBtn = new DorlaTo.Read.Controls.CustomButton.ThreeTypeButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.BackColor = System.Drawing.Color.Transparent;
            this.title.ForeColor = System.Drawing.Color.White;
            this.title.Location = new System.Drawing.Point(36, 9);
            this.title.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(44, 24);
            this.title.TabIndex = 8;
            this.title.Text = "资源";
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconPic
            // 
            this.iconPic.BackColor = System.Drawing.Color.Transparent;
            this.iconPic.Location = new System.Drawing.Point(14, 13);
            this.iconPic.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.iconPic.Name = "iconPic";
            this.iconPic.Size = new System.Drawing.Size(20, 20);
            this.iconPic.TabIndex = 7;
            this.iconPic.TabStop = false;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.DownImage = null;
            this.closeBtn.Location = new System.Drawing.Point(370, 7);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImage = null;
            this.closeBtn.OverImage = null;
            this.closeBtn.Size = new System.Drawing.Size(32, 27);
            this.closeBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeBtn.TabIndex = 6;
            this.closeBtn.TabStop = false;
            // 
            // FrmVideoBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(414, 412);
            this.Controls.Add(this.title);
            this.Controls.Add(this.iconPic);
            this.Controls.Add(this.closeBtn);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmReadBase";
            this.Text = "FrmChapter";
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected DorlaTo.Read.Controls.CustomButton.ThreeTypeButton closeBtn;
        private System.Windows.Forms.PictureBox iconPic;
        private System.Windows.Forms.Label title;
    }
}
