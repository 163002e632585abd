namespace DorlaTo.Common.Controls
{
    partial class FrmComboxPage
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
            this.lvpage = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lvpage
            // 
            this.lvpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvpage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lvpage.FormattingEnabled = true;
            this.lvpage.ItemHeight = 12;
            this.lvpage.Location = new System.Drawing.Point(0, 0);
            this.lvpage.Margin = new System.Windows.Forms.Padding(0);
            this.lvpage.Name = "lvpage";
            this.lvpage.Size = new System.Drawing.Size(116, 136);
            this.lvpage.TabIndex = 2;
            // 
            // FrmComboxPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 136);
            this.Controls.Add(this.lvpage);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmComboxPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmPage";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lvpage;
    }
}
