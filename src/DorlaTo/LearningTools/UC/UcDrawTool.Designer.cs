namespace DorlaTo.LearningTools.UC
{
    partial class UcDrawTool
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.fp = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fp
            // 
            this.fp.AutoSize = true;
            this.fp.BackColor = System.Drawing.Color.White;
            this.fp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fp.Location = new System.Drawing.Point(0, 0);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(595, 151);
            this.fp.TabIndex = 2;
            // 
            // UcDrawTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fp);
            this.Name = "UcDrawTool";
            this.Size = new System.Drawing.Size(595, 151);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel fp;
    }
}
