namespace DorlaTo.CommonCon.Office
{
    partial class UcOfficeLinkToolWindow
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
            this.picBtn_edit = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.picBtn_preview = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.picBtn_delete = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_preview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_delete)).BeginInit();
            this.SuspendLayout();
            // 
            // picBtn_edit
            // 
            this.picBtn_edit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picBtn_edit.DisenabledImage = null;
            this.picBtn_edit.DownImage = null;
            this.picBtn_edit.HoverImage = null;
            this.picBtn_edit.Location = new System.Drawing.Point(3, 8);
            this.picBtn_edit.Mode = false;
            this.picBtn_edit.Name = "picBtn_edit";
            this.picBtn_edit.NormalImage = null;
            this.picBtn_edit.Selected = false;
            this.picBtn_edit.SelectedImage = null;
            this.picBtn_edit.Size = new System.Drawing.Size(74, 28);
            this.picBtn_edit.TabIndex = 0;
            this.picBtn_edit.TabStop = false;
            // 
            // picBtn_preview
            // 
            this.picBtn_preview.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picBtn_preview.DisenabledImage = null;
            this.picBtn_preview.DownImage = null;
            this.picBtn_preview.HoverImage = null;
            this.picBtn_preview.Location = new System.Drawing.Point(80, 8);
            this.picBtn_preview.Mode = false;
            this.picBtn_preview.Name = "picBtn_preview";
            this.picBtn_preview.NormalImage = null;
            this.picBtn_preview.Selected = false;
            this.picBtn_preview.SelectedImage = null;
            this.picBtn_preview.Size = new System.Drawing.Size(74, 28);
            this.picBtn_preview.TabIndex = 1;
            this.picBtn_preview.TabStop = false;
            // 
            // picBtn_delete
            // 
            this.picBtn_delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picBtn_delete.DisenabledImage = null;
            this.picBtn_delete.DownImage = null;
            this.picBtn_delete.HoverImage = null;
            this.picBtn_delete.Location = new System.Drawing.Point(157, 8);
            this.picBtn_delete.Mode = false;
            this.picBtn_delete.Name = "picBtn_delete";
            this.picBtn_delete.NormalImage = null;
            this.picBtn_delete.Selected = false;
            this.picBtn_delete.SelectedImage = null;
            this.picBtn_delete.Size = new System.Drawing.Size(74, 28);
            this.picBtn_delete.TabIndex = 2;
            this.picBtn_delete.TabStop = false;
            // 
            // UcOfficeLinkToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picBtn_delete);
            this.Controls.Add(this.picBtn_preview);
            this.Controls.Add(this.picBtn_edit);
            this.Name = "UcOfficeLinkToolWindow";
            this.Size = new System.Drawing.Size(234, 40);
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_preview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_delete)).EndInit();
            this.ResumeLayout(false);
        }

        private DorlaTo.Common.Controls.CustomButton.PictureButton picBtn_edit;
        private DorlaTo.Common.Controls.CustomButton.PictureButton picBtn_preview;
        private DorlaTo.Common.Controls.CustomButton.PictureButton picBtn_delete;
    }
}
