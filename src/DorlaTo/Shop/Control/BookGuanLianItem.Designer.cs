namespace DorlaTo.Shop.Control
{
    partial class BookGuanLianItem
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
            this.pboxbookTitle = new System.Windows.Forms.PictureBox();
            this.lblbookname = new System.Windows.Forms.Label();
            this.pboxbtnDown = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pboxFree = new System.Windows.Forms.PictureBox();
            this.pnlBoxBG = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbookTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxFree)).BeginInit();
            this.pnlBoxBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // pboxbookTitle
            // 
            this.pboxbookTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxbookTitle.Location = new System.Drawing.Point(3, 2);
            this.pboxbookTitle.Name = "pboxbookTitle";
            this.pboxbookTitle.Size = new System.Drawing.Size(99, 140);
            this.pboxbookTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxbookTitle.TabIndex = 49;
            this.pboxbookTitle.TabStop = false;
            // 
            // lblbookname
            // 
            this.lblbookname.ForeColor = System.Drawing.Color.FromArgb(0, 153, 204);
            this.lblbookname.Location = new System.Drawing.Point(122, 35);
            this.lblbookname.Name = "lblbookname";
            this.lblbookname.Size = new System.Drawing.Size(154, 65);
            this.lblbookname.TabIndex = 51;
            this.lblbookname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pboxbtnDown
            // 
            this.pboxbtnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxbtnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxbtnDown.DisenabledImage = null;
            this.pboxbtnDown.DownImage = null;
            this.pboxbtnDown.ForeColor = System.Drawing.Color.White;
            this.pboxbtnDown.HoverImage = null;
            this.pboxbtnDown.Location = new System.Drawing.Point(146, 103);
            this.pboxbtnDown.Mode = false;
            this.pboxbtnDown.Name = "pboxbtnDown";
            this.pboxbtnDown.NormalImage = null;
            this.pboxbtnDown.Selected = false;
            this.pboxbtnDown.SelectedImage = null;
            this.pboxbtnDown.Size = new System.Drawing.Size(101, 38);
            this.pboxbtnDown.TabIndex = 50;
            this.pboxbtnDown.TabStop = false;
            this.pboxbtnDown.Text = "立即下载";
            // 
            // pboxFree
            // 
            this.pboxFree.Location = new System.Drawing.Point(105, 18);
            this.pboxFree.Name = "pboxFree";
            this.pboxFree.Size = new System.Drawing.Size(19, 52);
            this.pboxFree.TabIndex = 52;
            this.pboxFree.TabStop = false;
            // 
            // pnlBoxBG
            // 
            this.pnlBoxBG.Controls.Add(this.pboxbookTitle);
            this.pnlBoxBG.Location = new System.Drawing.Point(2, 7);
            this.pnlBoxBG.Name = "pnlBoxBG";
            this.pnlBoxBG.Size = new System.Drawing.Size(103, 145);
            this.pnlBoxBG.TabIndex = 66;
            // 
            // BookGuanLianItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pboxFree);
            this.Controls.Add(this.pnlBoxBG);
            this.Controls.Add(this.lblbookname);
            this.Controls.Add(this.pboxbtnDown);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "BookGuanLianItem";
            this.Size = new System.Drawing.Size(295, 155);
            ((System.ComponentModel.ISupportInitialize)(this.pboxbookTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxFree)).EndInit();
            this.pnlBoxBG.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pboxbookTitle;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pboxbtnDown;
        private System.Windows.Forms.Label lblbookname;
        private System.Windows.Forms.PictureBox pboxFree;
        private System.Windows.Forms.Panel pnlBoxBG;
    }
}
