namespace DorlaTo.ModelService.ResAction
{
    partial class FileCopyProcessView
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
            this.label1 = new System.Windows.Forms.Label();
            this.filenameLab = new System.Windows.Forms.Label();
            this.progressbar = new System.Windows.Forms.ProgressBar();
            this.closeBtn = new System.Windows.Forms.Button();
            this.borderPanel1 = new DorlaTo.Common.Controls.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(311, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(298, 0);
            this.pspliter.Size = new System.Drawing.Size(14, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            // 
            // filenameLab
            // 
            this.filenameLab.AutoSize = true;
            this.filenameLab.Location = new System.Drawing.Point(113, 66);
            this.filenameLab.Name = "filenameLab";
            this.filenameLab.Size = new System.Drawing.Size(0, 12);
            this.filenameLab.TabIndex = 1;
            // 
            // progressbar
            // 
            this.progressbar.Location = new System.Drawing.Point(26, 85);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(300, 16);
            this.progressbar.TabIndex = 2;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(142, 143);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(208, 234, 249);
            this.borderPanel1.BorderColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderWidth = 0;
            this.borderPanel1.Location = new System.Drawing.Point(2, 136);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(344, 1);
            this.borderPanel1.TabIndex = 8;
            this.borderPanel1.UseCustomDraw = true;
            // 
            // FileCopyProcessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(347, 199);
            this.Controls.Add(this.borderPanel1);
            this.Controls.Add(this.progressbar);
            this.Controls.Add(this.filenameLab);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.label1);
            this.Name = "FileCopyProcessView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FileCopyProcessView_Shown);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.filenameLab, 0);
            this.Controls.SetChildIndex(this.progressbar, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.borderPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label filenameLab;
        private System.Windows.Forms.ProgressBar progressbar;
        private System.Windows.Forms.Button closeBtn;
        private DorlaTo.Common.Controls.BorderPanel borderPanel1;
    }
}
