namespace DorlaTo.Core.View
{
    partial class FrmAbout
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
            this.pctAbout = new System.Windows.Forms.PictureBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lnkCompany = new System.Windows.Forms.LinkLabel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.borderPanel1 = new DorlaTo.Common.Controls.BorderPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pctTop = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAbout)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTop)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pctAbout);
            this.pnlContent.Controls.Add(this.pnlButton);
            this.pnlContent.Controls.Add(this.borderPanel1);
            this.pnlContent.Controls.Add(this.lblTitle);
            this.pnlContent.Controls.Add(this.pctTop);
            this.pnlContent.Location = new System.Drawing.Point(1, 46);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(358, 262);
            this.pnlContent.TabIndex = 2;
            // 
            // pctAbout
            // 
            this.pctAbout.BackColor = System.Drawing.Color.White;
            this.pctAbout.Location = new System.Drawing.Point(25, 12);
            this.pctAbout.Name = "pctAbout";
            this.pctAbout.Size = new System.Drawing.Size(108, 48);
            this.pctAbout.TabIndex = 6;
            this.pctAbout.TabStop = false;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.FromArgb(248, 247, 245);
            this.pnlButton.Controls.Add(this.lnkCompany);
            this.pnlButton.Controls.Add(this.lblPhone);
            this.pnlButton.Location = new System.Drawing.Point(0, 199);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(359, 60);
            this.pnlButton.TabIndex = 1;
            // 
            // lnkCompany
            // 
            this.lnkCompany.AutoSize = true;
            this.lnkCompany.ForeColor = System.Drawing.Color.FromArgb(216, 120, 72);
            this.lnkCompany.LinkColor = System.Drawing.Color.FromArgb(216, 120, 72);
            this.lnkCompany.Location = new System.Drawing.Point(25, 37);
            this.lnkCompany.Name = "lnkCompany";
            this.lnkCompany.Size = new System.Drawing.Size(131, 12);
            this.lnkCompany.TabIndex = 1;
            this.lnkCompany.TabStop = true;
            this.lnkCompany.Text = "http://www.vendor.example";
            this.lnkCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblPhone.Location = new System.Drawing.Point(25, 17);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(131, 12);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "客服电话:400-000-0000";
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.White;
            this.borderPanel1.BorderColor = System.Drawing.Color.White;
            this.borderPanel1.BorderWidth = 1;
            this.borderPanel1.Controls.Add(this.label2);
            this.borderPanel1.Location = new System.Drawing.Point(0, 83);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(359, 116);
            this.borderPanel1.TabIndex = 5;
            this.borderPanel1.UseCustomDraw = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label2.Location = new System.Drawing.Point(25, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(257, 60);
            this.label2.TabIndex = 4;
            this.label2.Text = "版本：4.0\r\n\r\n示例软件公司版权所有\r\n\r\ncopyright 2015示例软件 All Rights Reserved";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(15, 105, 171);
            this.lblTitle.Location = new System.Drawing.Point(139, 26);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(136, 12);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "数字化教学应用系统V4";
            // 
            // pctTop
            // 
            this.pctTop.BackColor = System.Drawing.Color.FromArgb(248, 247, 245);
            this.pctTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctTop.Location = new System.Drawing.Point(0, 0);
            this.pctTop.Name = "pctTop";
            this.pctTop.Size = new System.Drawing.Size(358, 87);
            this.pctTop.TabIndex = 0;
            this.pctTop.TabStop = false;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 310);
            this.Controls.Add(this.pnlContent);
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAbout)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.borderPanel1.ResumeLayout(false);
            this.borderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctTop)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox pctTop;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.LinkLabel lnkCompany;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label label2;
        private DorlaTo.Common.Controls.BorderPanel borderPanel1;
        private System.Windows.Forms.PictureBox pctAbout;
    }
}
