namespace DorlaTo.Teach.NewCour
{
    partial class FrmSelectBook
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
            this.panelcontent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnTeachBookCenter = new UcButton();
            this.BtnMyTeachBook = new UcButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(884, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(871, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(309, 8);
            // 
            // panelcontent
            // 
            this.panelcontent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelcontent.Location = new System.Drawing.Point(0, 74);
            this.panelcontent.Name = "panelcontent";
            this.panelcontent.Size = new System.Drawing.Size(919, 581);
            this.panelcontent.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(55, 161, 228);
            this.panel1.Controls.Add(this.BtnTeachBookCenter);
            this.panel1.Controls.Add(this.BtnMyTeachBook);
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(919, 28);
            this.panel1.TabIndex = 0;
            // 
            // BtnTeachBookCenter
            // 
            this.BtnTeachBookCenter.FlatAppearance.BorderSize = 0;
            this.BtnTeachBookCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTeachBookCenter.Location = new System.Drawing.Point(460, 0);
            this.BtnTeachBookCenter.Name = "BtnTeachBookCenter";
            this.BtnTeachBookCenter.Size = new System.Drawing.Size(152, 28);
            this.BtnTeachBookCenter.TabIndex = 1;
            this.BtnTeachBookCenter.Text = "教材中心";
            this.BtnTeachBookCenter.UseVisualStyleBackColor = true;
            this.BtnTeachBookCenter.Click += new System.EventHandler(this.BtnTeachBookCenter_Click);
            // 
            // BtnMyTeachBook
            // 
            this.BtnMyTeachBook.BackColor = System.Drawing.Color.FromArgb(52, 110, 167);
            this.BtnMyTeachBook.FlatAppearance.BorderSize = 0;
            this.BtnMyTeachBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMyTeachBook.Location = new System.Drawing.Point(308, 0);
            this.BtnMyTeachBook.Name = "BtnMyTeachBook";
            this.BtnMyTeachBook.Size = new System.Drawing.Size(152, 28);
            this.BtnMyTeachBook.TabIndex = 0;
            this.BtnMyTeachBook.Text = "我的教材";
            this.BtnMyTeachBook.UseVisualStyleBackColor = false;
            this.BtnMyTeachBook.Click += new System.EventHandler(this.BtnMyTeachBook_Click);
            // 
            // FrmSelectBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 670);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelcontent);
            this.Name = "FrmSelectBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择课本";
            this.TopMost = false;
            this.Controls.SetChildIndex(this.panelcontent, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelcontent;
        private System.Windows.Forms.Panel panel1;
        private UcButton BtnTeachBookCenter;
        private UcButton BtnMyTeachBook;
    }
}
