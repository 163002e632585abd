namespace DorlaTo.CommonCon.NLerningTool
{
    partial class LanvoTiaToolWindow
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
            this.SuspendLayout();
            // 
            // LanvoTiaToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LanvoTiaToolWindow";
            this.Size = new System.Drawing.Size(384, 31);
            this.ResumeLayout(false);
        }
    }
}
