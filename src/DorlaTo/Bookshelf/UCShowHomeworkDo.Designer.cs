namespace DorlaTo.Bookshelf
{
    partial class UCShowHomeworkDo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox tbxHomeWorkDetail;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.tbxHomeWorkDetail = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.llblAddFile = new System.Windows.Forms.LinkLabel();
            this.pnlTranferItems = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(71, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "解答：";
            // 
            // tbxHomeWorkDetail
            // 
            this.tbxHomeWorkDetail.Location = new System.Drawing.Point(118, 5);
            this.tbxHomeWorkDetail.Multiline = true;
            this.tbxHomeWorkDetail.Name = "tbxHomeWorkDetail";
            this.tbxHomeWorkDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxHomeWorkDetail.Size = new System.Drawing.Size(410, 77);
            this.tbxHomeWorkDetail.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(71, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "附件：";
            // 
            // llblAddFile
            // 
            this.llblAddFile.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(91)))), ((int)(((byte)(146)))));
            this.llblAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llblAddFile.AutoSize = true;
            this.llblAddFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llblAddFile.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(91)))), ((int)(((byte)(146)))));
            this.llblAddFile.Location = new System.Drawing.Point(121, 96);
            this.llblAddFile.Name = "llblAddFile";
            this.llblAddFile.Size = new System.Drawing.Size(59, 13);
            this.llblAddFile.TabIndex = 6;
            this.llblAddFile.TabStop = true;
            this.llblAddFile.Text = "添加附件";
            this.llblAddFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAddFile_LinkClicked);
            // 
            // pnlTranferItems
            // 
            this.pnlTranferItems.Location = new System.Drawing.Point(0, 110);
            this.pnlTranferItems.Name = "pnlTranferItems";
            this.pnlTranferItems.Size = new System.Drawing.Size(550, 10);
            this.pnlTranferItems.TabIndex = 7;
            // 
            // UCShowHomeworkDo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.pnlTranferItems);
            this.Controls.Add(this.llblAddFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxHomeWorkDetail);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCShowHomeworkDo";
            this.Size = new System.Drawing.Size(550, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel llblAddFile;
        public System.Windows.Forms.Panel pnlTranferItems;
    }
}
