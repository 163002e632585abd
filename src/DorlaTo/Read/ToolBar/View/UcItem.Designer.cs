namespace DorlaTo.Read.ToolBar.View
{
    partial class UcItem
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
            this.labtitle = new System.Windows.Forms.Label();
            this.labpage = new System.Windows.Forms.Label();
            this.labdate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labtitle
            // 
            this.labtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labtitle.AutoEllipsis = true;
            this.labtitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
            this.labtitle.Location = new System.Drawing.Point(17, 4);
            this.labtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(134, 19);
            this.labtitle.TabIndex = 0;
            this.labtitle.Text = "ssssssssss";
            this.labtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtitle.Click += new System.EventHandler(this.labtitle_Click);
            // 
            // labpage
            // 
            this.labpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labpage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
            this.labpage.Location = new System.Drawing.Point(172, 11);
            this.labpage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labpage.Name = "labpage";
            this.labpage.Size = new System.Drawing.Size(35, 12);
            this.labpage.TabIndex = 1;
            this.labpage.Text = "12";
            this.labpage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labdate
            // 
            this.labdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
            this.labdate.Location = new System.Drawing.Point(137, 9);
            this.labdate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labdate.Name = "labdate";
            this.labdate.Size = new System.Drawing.Size(72, 12);
            this.labdate.TabIndex = 2;
            this.labdate.Text = "2012-02-20";
            // 
            // UcItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labpage);
            this.Controls.Add(this.labtitle);
            this.Controls.Add(this.labdate);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UcItem";
            this.Size = new System.Drawing.Size(224, 28);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Label labpage;
        private System.Windows.Forms.Label labdate;
    }
}
