namespace DorlaTo.Bookshelf
{
    partial class UCListBooks
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FixedBackgroundFlowLayoutPanel flpBookDetail;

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
            this.flpBookDetail = new FixedBackgroundFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpBookDetail
            // 
            this.flpBookDetail.AutoScroll = true;
            this.flpBookDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBookDetail.DrawLineImage = null;
            this.flpBookDetail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpBookDetail.Location = new System.Drawing.Point(0, 0);
            this.flpBookDetail.LogonImage = null;
            this.flpBookDetail.Name = "flpBookDetail";
            this.flpBookDetail.Size = new System.Drawing.Size(579, 158);
            this.flpBookDetail.TabIndex = 0;
            this.flpBookDetail.WrapContents = false;
            this.flpBookDetail.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flpBookDetail_Scroll);
            this.flpBookDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.flpBookDetail_Paint);
            // 
            // UCListBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpBookDetail);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCListBooks";
            this.Size = new System.Drawing.Size(579, 158);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
