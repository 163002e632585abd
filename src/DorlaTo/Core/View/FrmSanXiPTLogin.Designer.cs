namespace DorlaTo.Core.View
{
    partial class FrmSanXiPTLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.PictureBox pbxClose;
        protected System.Windows.Forms.PictureBox pspliter;
        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnIco;
        public System.Windows.Forms.PictureBox pctIco;
        private System.Windows.Forms.Button button1;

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
            this.button1 = new System.Windows.Forms.Button();
            this.pctIco = new System.Windows.Forms.PictureBox();
            this.pspliter = new System.Windows.Forms.PictureBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.btnIco = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(284, 203);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // pctIco
            // 
            this.pctIco.BackColor = System.Drawing.Color.Transparent;
            this.pctIco.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pctIco.Location = new System.Drawing.Point(16, 19);
            this.pctIco.Name = "pctIco";
            this.pctIco.Size = new System.Drawing.Size(15, 17);
            this.pctIco.TabIndex = 4;
            this.pctIco.TabStop = false;
            // 
            // pspliter
            // 
            this.pspliter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pspliter.BackColor = System.Drawing.Color.Black;
            this.pspliter.Location = new System.Drawing.Point(595, 0);
            this.pspliter.Name = "pspliter";
            this.pspliter.Size = new System.Drawing.Size(14, 30);
            this.pspliter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pspliter.TabIndex = 2;
            this.pspliter.TabStop = false;
            this.pspliter.Visible = false;
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.Color.Transparent;
            this.pbxClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxClose.Location = new System.Drawing.Point(637, 5);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(23, 23);
            this.pbxClose.TabIndex = 1;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseEnter += new System.EventHandler(this.pbxClose_MouseEnter);
            this.pbxClose.MouseLeave += new System.EventHandler(this.pbxClose_MouseLeave);
            // 
            // btnIco
            // 
            this.btnIco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIco.BackColor = System.Drawing.Color.Transparent;
            this.btnIco.DownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.DownFontColor = System.Drawing.Color.Black;
            this.btnIco.DownImage = null;
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIco.ForeColor = System.Drawing.Color.Black;
            this.btnIco.HandleEvent = true;
            this.btnIco.HoverFontColor = System.Drawing.Color.Black;
            this.btnIco.HoverImage = null;
            this.btnIco.IsDefault1 = false;
            this.btnIco.Location = new System.Drawing.Point(612, 8);
            this.btnIco.Mode = false;
            this.btnIco.Name = "btnIco";
            this.btnIco.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnIco.NormalFontColor = System.Drawing.Color.Black;
            this.btnIco.NormalImage = null;
            this.btnIco.Selected = false;
            this.btnIco.SelectedFontColor = System.Drawing.Color.Black;
            this.btnIco.SelectedImage = null;
            this.btnIco.Size = new System.Drawing.Size(16, 16);
            this.btnIco.TabIndex = 3;
            this.btnIco.TabStop = false;
            this.btnIco.UseVisualStyleBackColor = false;
            this.btnIco.Visible = false;
            // 
            // FrmSanXiPTLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(660, 430);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pctIco);
            this.Controls.Add(this.btnIco);
            this.Controls.Add(this.pspliter);
            this.Controls.Add(this.pbxClose);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSanXiPTLogin";
            this.Text = "FrmBaseBigMsgDlg";
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
