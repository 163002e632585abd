namespace DorlaTo.Read.Controls
{
    partial class ResourceTabBar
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
            this.picResourceShare = new DorlaTo.Read.Controls.ResourceTab();
            this.picMyResource = new DorlaTo.Read.Controls.ResourceTab();
            this.picSysResource = new DorlaTo.Read.Controls.ResourceTab();
            this.SuspendLayout();
            // 
            // picResourceShare
            // 
            this.picResourceShare.BackColor = System.Drawing.Color.Transparent;
            this.picResourceShare.IsSelected = false;
            this.picResourceShare.Location = new System.Drawing.Point(0, 195);
            this.picResourceShare.Margin = new System.Windows.Forms.Padding(0);
            this.picResourceShare.Name = "picResourceShare";
            this.picResourceShare.NormalImage = null;
            this.picResourceShare.ResourceTabType = DorlaTo.Read.View.ResType.shareResource;
            this.picResourceShare.SelectedImage = null;
            this.picResourceShare.Size = new System.Drawing.Size(36, 90);
            this.picResourceShare.TabIndex = 2;
            this.picResourceShare.TabStop = false;
            // 
            // picMyResource
            // 
            this.picMyResource.BackColor = System.Drawing.Color.Transparent;
            this.picMyResource.IsSelected = false;
            this.picMyResource.Location = new System.Drawing.Point(0, 100);
            this.picMyResource.Margin = new System.Windows.Forms.Padding(0);
            this.picMyResource.Name = "picMyResource";
            this.picMyResource.NormalImage = null;
            this.picMyResource.ResourceTabType = DorlaTo.Read.View.ResType.myResource;
            this.picMyResource.SelectedImage = null;
            this.picMyResource.Size = new System.Drawing.Size(36, 90);
            this.picMyResource.TabIndex = 1;
            this.picMyResource.TabStop = false;
            // 
            // picSysResource
            // 
            this.picSysResource.BackColor = System.Drawing.Color.Transparent;
            this.picSysResource.IsSelected = false;
            this.picSysResource.Location = new System.Drawing.Point(0, 5);
            this.picSysResource.Margin = new System.Windows.Forms.Padding(0);
            this.picSysResource.Name = "picSysResource";
            this.picSysResource.NormalImage = null;
            this.picSysResource.ResourceTabType = DorlaTo.Read.View.ResType.sysResource;
            this.picSysResource.SelectedImage = null;
            this.picSysResource.Size = new System.Drawing.Size(36, 90);
            this.picSysResource.TabIndex = 0;
            this.picSysResource.TabStop = false;
            // 
            // ResourceTabBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.picResourceShare);
            this.Controls.Add(this.picMyResource);
            this.Controls.Add(this.picSysResource);
            this.Name = "ResourceTabBar";
            this.Size = new System.Drawing.Size(36, 285);
            this.ResumeLayout(false);
        }

        private ResourceTab picSysResource;
        private ResourceTab picMyResource;
        private ResourceTab picResourceShare;
    }
}
