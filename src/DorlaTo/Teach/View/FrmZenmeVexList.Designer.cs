namespace DorlaTo.Teach.View
{
    partial class FrmZenmeVexList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(1059, 2);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Size = new System.Drawing.Size(810, 23);
            // 
            // FrmZenmeVexList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 360);
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.Name = "FrmZenmeVexList";
            this.Tag = "FrmZenmeVex&2";
            this.Text = "备授课";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
