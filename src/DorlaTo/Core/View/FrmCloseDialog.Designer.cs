namespace DorlaTo.Core.View
{
    partial class FrmCloseDialog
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
            this.pnlContent = new System.Windows.Forms.Panel();
            this.borderPanel1 = new DorlaTo.Common.Controls.BorderPanel();
            this.gbButton = new System.Windows.Forms.GroupBox();
            this.rdoExit = new System.Windows.Forms.RadioButton();
            this.rdoMin = new System.Windows.Forms.RadioButton();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.btnCancel = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnSave = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.gbButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(299, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(286, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.borderPanel1);
            this.pnlContent.Controls.Add(this.gbButton);
            this.pnlContent.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlContent.Location = new System.Drawing.Point(3, 47);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(332, 122);
            this.pnlContent.TabIndex = 3;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(208, 234, 249);
            this.borderPanel1.BorderColor = System.Drawing.Color.Empty;
            this.borderPanel1.BorderWidth = 0;
            this.borderPanel1.Location = new System.Drawing.Point(0, 65);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(331, 1);
            this.borderPanel1.TabIndex = 7;
            this.borderPanel1.UseCustomDraw = true;
            this.borderPanel1.Visible = false;
            // 
            // gbButton
            // 
            this.gbButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.gbButton.Controls.Add(this.rdoExit);
            this.gbButton.Controls.Add(this.rdoMin);
            this.gbButton.Location = new System.Drawing.Point(20, 31);
            this.gbButton.Name = "gbButton";
            this.gbButton.Size = new System.Drawing.Size(296, 56);
            this.gbButton.TabIndex = 1;
            this.gbButton.TabStop = false;
            // 
            // rdoExit
            // 
            this.rdoExit.AutoSize = true;
            this.rdoExit.Location = new System.Drawing.Point(184, 27);
            this.rdoExit.Name = "rdoExit";
            this.rdoExit.Size = new System.Drawing.Size(14, 13);
            this.rdoExit.TabIndex = 1;
            this.rdoExit.TabStop = true;
            this.rdoExit.UseVisualStyleBackColor = true;
            // 
            // rdoMin
            // 
            this.rdoMin.AutoSize = true;
            this.rdoMin.Location = new System.Drawing.Point(29, 27);
            this.rdoMin.Name = "rdoMin";
            this.rdoMin.Size = new System.Drawing.Size(14, 13);
            this.rdoMin.TabIndex = 0;
            this.rdoMin.TabStop = true;
            this.rdoMin.UseVisualStyleBackColor = true;
            // 
            // chkShow
            // 
            this.chkShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(23, 198);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(15, 14);
            this.chkShow.TabIndex = 10;
            this.chkShow.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DownBackColor = System.Drawing.Color.White;
            this.btnCancel.DownFontColor = System.Drawing.Color.White;
            this.btnCancel.DownImage = null;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HandleEvent = true;
            this.btnCancel.HoverFontColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = null;
            this.btnCancel.IsDefault1 = false;
            this.btnCancel.Location = new System.Drawing.Point(251, 192);
            this.btnCancel.Mode = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalBackColor = System.Drawing.Color.White;
            this.btnCancel.NormalFontColor = System.Drawing.Color.White;
            this.btnCancel.NormalImage = null;
            this.btnCancel.Selected = false;
            this.btnCancel.SelectedFontColor = System.Drawing.Color.White;
            this.btnCancel.SelectedImage = null;
            this.btnCancel.Size = new System.Drawing.Size(68, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.DownBackColor = System.Drawing.Color.White;
            this.btnSave.DownFontColor = System.Drawing.Color.White;
            this.btnSave.DownImage = null;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HandleEvent = true;
            this.btnSave.HoverFontColor = System.Drawing.Color.White;
            this.btnSave.HoverImage = null;
            this.btnSave.IsDefault1 = false;
            this.btnSave.Location = new System.Drawing.Point(165, 192);
            this.btnSave.Mode = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalBackColor = System.Drawing.Color.White;
            this.btnSave.NormalFontColor = System.Drawing.Color.White;
            this.btnSave.NormalImage = null;
            this.btnSave.Selected = false;
            this.btnSave.SelectedFontColor = System.Drawing.Color.White;
            this.btnSave.SelectedImage = null;
            this.btnSave.Size = new System.Drawing.Size(68, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmCloseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 232, 223);
            this.ClientSize = new System.Drawing.Size(338, 236);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlContent);
            this.Name = "FrmCloseDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.chkShow, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.gbButton.ResumeLayout(false);
            this.gbButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.CheckBox chkShow;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnCancel;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnSave;
        private DorlaTo.Common.Controls.BorderPanel borderPanel1;
        private System.Windows.Forms.GroupBox gbButton;
        private System.Windows.Forms.RadioButton rdoExit;
        private System.Windows.Forms.RadioButton rdoMin;
    }
}
