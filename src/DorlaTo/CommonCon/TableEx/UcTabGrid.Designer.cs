namespace DorlaTo.CommonCon.TableEx
{
    partial class UcTabGrid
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

        private void InitializeComponent()
        {
            this.fpnl = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fpnl
            // 
            this.fpnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnl.Location = new System.Drawing.Point(0, 0);
            this.fpnl.Name = "fpnl";
            this.fpnl.Size = new System.Drawing.Size(339, 287);
            this.fpnl.TabIndex = 0;
            // 
            // UcTabGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fpnl);
            this.Name = "UcTabGrid";
            this.Size = new System.Drawing.Size(339, 287);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel fpnl;
    }
}
