namespace DorlaTo.Homework
{
    partial class UCShowFileProgras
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbxload = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.fileTransfersBar = new DorlaTo.Common.Controls.FileTransfersBar();
            this.llblDelete = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxload)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxload
            // 
            this.pbxload.Location = new System.Drawing.Point(22, 6);
            this.pbxload.Name = "pbxload";
            this.pbxload.Size = new System.Drawing.Size(13, 13);
            this.pbxload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxload.TabIndex = 0;
            this.pbxload.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(49, 6);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(239, 12);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "英语一年级第一棵阅读复习。doc（35.2mb）";
            // 
            // fileTransfersBar
            // 
            this.fileTransfersBar.FileSize = 0L;
            this.fileTransfersBar.Location = new System.Drawing.Point(73, 26);
            this.fileTransfersBar.Name = "fileTransfersBar";
            this.fileTransfersBar.Size = new System.Drawing.Size(147, 12);
            this.fileTransfersBar.TabIndex = 2;
            this.fileTransfersBar.Text = "fileTransfersBar1";
            this.fileTransfersBar.TotalTransfersSize = 0L;
            // 
            // llblDelete
            // 
            this.llblDelete.AutoSize = true;
            this.llblDelete.LinkColor = System.Drawing.Color.Black;
            this.llblDelete.Location = new System.Drawing.Point(245, 26);
            this.llblDelete.Name = "llblDelete";
            this.llblDelete.Size = new System.Drawing.Size(29, 12);
            this.llblDelete.TabIndex = 3;
            this.llblDelete.TabStop = true;
            this.llblDelete.Text = "删除";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "进度 ";
            // 
            // UCShowFileProgras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(245)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.llblDelete);
            this.Controls.Add(this.fileTransfersBar);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pbxload);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCShowFileProgras";
            this.Size = new System.Drawing.Size(465, 54);
            ((System.ComponentModel.ISupportInitialize)(this.pbxload)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxload;
        private System.Windows.Forms.Label lblMsg;
        private DorlaTo.Common.Controls.FileTransfersBar fileTransfersBar;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.LinkLabel llblDelete;

    }
}
