namespace DorlaTo.Read.Controls
{
    partial class ResourceItem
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
            this.pictureResourceLogo = new System.Windows.Forms.PictureBox();
            this.lblResourceName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureResourceLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureResourceLogo
            // 
            this.pictureResourceLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureResourceLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureResourceLogo.Name = "pictureResourceLogo";
            this.pictureResourceLogo.Size = new System.Drawing.Size(100, 100);
            this.pictureResourceLogo.TabIndex = 0;
            this.pictureResourceLogo.TabStop = false;
            // 
            // lblResourceName
            // 
            this.lblResourceName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblResourceName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResourceName.Location = new System.Drawing.Point(0, 103);
            this.lblResourceName.Name = "lblResourceName";
            this.lblResourceName.Size = new System.Drawing.Size(100, 27);
            this.lblResourceName.TabIndex = 1;
            this.lblResourceName.Text = "label1";
            this.lblResourceName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ResourceItem
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pictureResourceLogo);
            this.Controls.Add(this.lblResourceName);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "ResourceItem";
            this.Size = new System.Drawing.Size(100, 130);
            ((System.ComponentModel.ISupportInitialize)(this.pictureResourceLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureResourceLogo;
        private System.Windows.Forms.Label lblResourceName;
    }
}
