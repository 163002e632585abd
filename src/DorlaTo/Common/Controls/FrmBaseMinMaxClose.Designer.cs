namespace DorlaTo.Common.Controls
{
    partial class FrmBaseMinMaxClose
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pspliter = new System.Windows.Forms.PictureBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.btnIco = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pbxMin = new System.Windows.Forms.PictureBox();
            this.pbxRestore = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestore)).BeginInit();
            this.SuspendLayout();
            // 
            // pspliter
            // 
            this.pspliter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pspliter.BackColor = System.Drawing.Color.Black;
            this.pspliter.Location = new System.Drawing.Point(314, -1);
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
            this.pbxClose.Location = new System.Drawing.Point(765, 5);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(23, 23);
            this.pbxClose.TabIndex = 1;
            this.pbxClose.TabStop = false;
            this.pbxClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxClose_MouseDown);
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
            this.btnIco.Location = new System.Drawing.Point(250, 8);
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
            // pbxMin
            // 
            this.pbxMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxMin.BackColor = System.Drawing.Color.Transparent;
            this.pbxMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxMin.Location = new System.Drawing.Point(707, 5);
            this.pbxMin.Name = "pbxMin";
            this.pbxMin.Size = new System.Drawing.Size(23, 23);
            this.pbxMin.TabIndex = 5;
            this.pbxMin.TabStop = false;
            this.pbxMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxMin_MouseDown);
            this.pbxMin.MouseEnter += new System.EventHandler(this.pbxMin_MouseEnter);
            this.pbxMin.MouseLeave += new System.EventHandler(this.pbxMin_MouseLeave);
            // 
            // pbxRestore
            // 
            this.pbxRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxRestore.BackColor = System.Drawing.Color.Transparent;
            this.pbxRestore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxRestore.Location = new System.Drawing.Point(736, 5);
            this.pbxRestore.Name = "pbxRestore";
            this.pbxRestore.Size = new System.Drawing.Size(23, 23);
            this.pbxRestore.TabIndex = 6;
            this.pbxRestore.TabStop = false;
            this.pbxRestore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxRestore_MouseDown);
            this.pbxRestore.MouseEnter += new System.EventHandler(this.pbxRestore_MouseEnter);
            this.pbxRestore.MouseLeave += new System.EventHandler(this.pbxRestore_MouseLeave);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelMain.Location = new System.Drawing.Point(0, 42);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(200, 558);
            this.panelMain.TabIndex = 7;
            // 
            // FrmBaseMinMaxClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pbxRestore);
            this.Controls.Add(this.pbxMin);
            this.Controls.Add(this.btnIco);
            this.Controls.Add(this.pspliter);
            this.Controls.Add(this.pbxClose);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBaseMinMax";
            this.Text = "FrmBaseMinMax";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBaseMinMax_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRestore)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
