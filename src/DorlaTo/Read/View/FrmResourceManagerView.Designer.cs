namespace DorlaTo.Read.View
{
    partial class FrmResourceManagerView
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
            this.linearGradientPanel1 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.uploadCfgBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.searchResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.privateResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.otherResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.publicResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.localResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).BeginInit();
            this.linearGradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pctRightCorner
            // 
            this.pctRightCorner.Location = new System.Drawing.Point(424, 395);
            // 
            // closeBtn
            // 
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.Location = new System.Drawing.Point(414, 9);
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linearGradientPanel1.Controls.Add(this.uploadCfgBtn);
            this.linearGradientPanel1.EndColor = System.Drawing.Color.FromArgb(212, 213, 212);
            this.linearGradientPanel1.Location = new System.Drawing.Point(1, 31);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new System.Drawing.Size(436, 30);
            this.linearGradientPanel1.StartColor = System.Drawing.Color.FromArgb(242, 243, 242);
            this.linearGradientPanel1.TabIndex = 12;
            // 
            // uploadCfgBtn
            // 
            this.uploadCfgBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadCfgBtn.BackColor = System.Drawing.Color.Transparent;
            this.uploadCfgBtn.DownForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.DownImage = null;
            this.uploadCfgBtn.Location = new System.Drawing.Point(404, 3);
            this.uploadCfgBtn.Margin = new System.Windows.Forms.Padding(4);
            this.uploadCfgBtn.Name = "uploadCfgBtn";
            this.uploadCfgBtn.NormalForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.NormalImage = null;
            this.uploadCfgBtn.OverForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.OverImage = null;
            this.uploadCfgBtn.Selected = false;
            this.uploadCfgBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.uploadCfgBtn.SelectedImage = null;
            this.uploadCfgBtn.Size = new System.Drawing.Size(24, 24);
            this.uploadCfgBtn.TabIndex = 12;
            this.uploadCfgBtn.Click1 += new System.EventHandler(this.uploadCfgBtn_Click);
            // 
            // searchResBtn
            // 
            this.searchResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchResBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchResBtn.DownForeColor = System.Drawing.Color.Black;
            this.searchResBtn.DownImage = null;
            this.searchResBtn.Location = new System.Drawing.Point(386, 5);
            this.searchResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.searchResBtn.Name = "searchResBtn";
            this.searchResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.searchResBtn.NormalImage = null;
            this.searchResBtn.OverForeColor = System.Drawing.Color.Black;
            this.searchResBtn.OverImage = null;
            this.searchResBtn.Selected = false;
            this.searchResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.searchResBtn.SelectedImage = null;
            this.searchResBtn.Size = new System.Drawing.Size(24, 24);
            this.searchResBtn.TabIndex = 11;
            this.searchResBtn.Click1 += new System.EventHandler(this.searchResBtn_Click);
            // 
            // privateResBtn
            // 
            this.privateResBtn.BackColor = System.Drawing.Color.Transparent;
            this.privateResBtn.DownForeColor = System.Drawing.Color.Black;
            this.privateResBtn.DownImage = null;
            this.privateResBtn.Location = new System.Drawing.Point(247, 6);
            this.privateResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.privateResBtn.Name = "privateResBtn";
            this.privateResBtn.NormalForeColor = System.Drawing.Color.White;
            this.privateResBtn.NormalImage = null;
            this.privateResBtn.OverForeColor = System.Drawing.Color.Black;
            this.privateResBtn.OverImage = null;
            this.privateResBtn.Selected = false;
            this.privateResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.privateResBtn.SelectedImage = null;
            this.privateResBtn.Size = new System.Drawing.Size(92, 22);
            this.privateResBtn.TabIndex = 10;
            this.privateResBtn.Click1 += new System.EventHandler(this.privateResBtn_Click);
            // 
            // otherResBtn
            // 
            this.otherResBtn.BackColor = System.Drawing.Color.Transparent;
            this.otherResBtn.DownForeColor = System.Drawing.Color.Black;
            this.otherResBtn.DownImage = null;
            this.otherResBtn.Location = new System.Drawing.Point(161, 6);
            this.otherResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.otherResBtn.Name = "otherResBtn";
            this.otherResBtn.NormalForeColor = System.Drawing.Color.White;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.OverForeColor = System.Drawing.Color.Black;
            this.otherResBtn.OverImage = null;
            this.otherResBtn.Selected = false;
            this.otherResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.otherResBtn.SelectedImage = null;
            this.otherResBtn.Size = new System.Drawing.Size(80, 22);
            this.otherResBtn.TabIndex = 9;
            this.otherResBtn.Click1 += new System.EventHandler(this.otherResBtn_Click);
            // 
            // publicResBtn
            // 
            this.publicResBtn.BackColor = System.Drawing.Color.Transparent;
            this.publicResBtn.DownForeColor = System.Drawing.Color.Black;
            this.publicResBtn.DownImage = null;
            this.publicResBtn.Location = new System.Drawing.Point(85, 6);
            this.publicResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.publicResBtn.Name = "publicResBtn";
            this.publicResBtn.NormalForeColor = System.Drawing.Color.White;
            this.publicResBtn.NormalImage = null;
            this.publicResBtn.OverForeColor = System.Drawing.Color.Black;
            this.publicResBtn.OverImage = null;
            this.publicResBtn.Selected = false;
            this.publicResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.publicResBtn.SelectedImage = null;
            this.publicResBtn.Size = new System.Drawing.Size(70, 22);
            this.publicResBtn.TabIndex = 8;
            this.publicResBtn.Click1 += new System.EventHandler(this.publicResBtn_Click);
            // 
            // localResBtn
            // 
            this.localResBtn.BackColor = System.Drawing.Color.Transparent;
            this.localResBtn.DownForeColor = System.Drawing.Color.Black;
            this.localResBtn.DownImage = null;
            this.localResBtn.Location = new System.Drawing.Point(9, 6);
            this.localResBtn.Margin = new System.Windows.Forms.Padding(4);
            this.localResBtn.Name = "localResBtn";
            this.localResBtn.NormalForeColor = System.Drawing.Color.White;
            this.localResBtn.NormalImage = null;
            this.localResBtn.OverForeColor = System.Drawing.Color.Black;
            this.localResBtn.OverImage = null;
            this.localResBtn.Selected = false;
            this.localResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.localResBtn.SelectedImage = null;
            this.localResBtn.Size = new System.Drawing.Size(70, 22);
            this.localResBtn.TabIndex = 7;
            this.localResBtn.Click1 += new System.EventHandler(this.localResBtn_Click);
            // 
            // FrmResourceManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ClientSize = new System.Drawing.Size(438, 407);
            this.Color1 = System.Drawing.Color.FromArgb(78, 78, 78);
            this.Color2 = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Controls.Add(this.linearGradientPanel1);
            this.Controls.Add(this.searchResBtn);
            this.Controls.Add(this.privateResBtn);
            this.Controls.Add(this.otherResBtn);
            this.Controls.Add(this.publicResBtn);
            this.Controls.Add(this.localResBtn);
            this.FormCustomSizeModel = DorlaTo.Read.ToolBar.Custom.CustomSizeModel.Left;
            this.LineColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(330, 407);
            this.Name = "FrmResourceManagerView";
            this.ShowTitle = true;
            this.Text = "";
            this.Controls.SetChildIndex(this.localResBtn, 0);
            this.Controls.SetChildIndex(this.publicResBtn, 0);
            this.Controls.SetChildIndex(this.otherResBtn, 0);
            this.Controls.SetChildIndex(this.privateResBtn, 0);
            this.Controls.SetChildIndex(this.searchResBtn, 0);
            this.Controls.SetChildIndex(this.linearGradientPanel1, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.pctRightCorner, 0);
            this.Controls.SetChildIndex(this.leftcorner, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctRightCorner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftcorner)).EndInit();
            this.linearGradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DorlaTo.Common.Controls.CustomButton.TranslateButton localResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton publicResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton otherResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton privateResBtn;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton searchResBtn;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel1;
        private DorlaTo.Common.Controls.CustomButton.TranslateButton uploadCfgBtn;
    }
}
