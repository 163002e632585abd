namespace DorlaTo.Bookshelf.View
{
    partial class UcCourseItem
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
            this.SuspendLayout();
            // 
            // labtitle
            // 
            this.labtitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labtitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labtitle.Location = new System.Drawing.Point(0, 0);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(278, 29);
            this.labtitle.TabIndex = 0;
            this.labtitle.Text = "      ";
            this.labtitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtitle.Visible = false;
            // 
            // UcCourseItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labtitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcCourseItem";
            this.Size = new System.Drawing.Size(278, 29);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labtitle;

    }
}
