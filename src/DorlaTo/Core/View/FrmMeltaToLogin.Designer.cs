using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;


namespace DorlaTo.Core.View
{
    partial class FrmMeltaToLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panelBrower = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.pctIco = new System.Windows.Forms.PictureBox();
            this.btnIco = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pspliter = new System.Windows.Forms.PictureBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // picMin
            // 
            this.picMin.BackColor = System.Drawing.Color.Transparent;
            this.picMin.Location = new System.Drawing.Point(910, 28);
            this.picMin.Margin = new System.Windows.Forms.Padding(0);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(23, 20);
            this.picMin.TabIndex = 7;
            this.picMin.TabStop = false;
            this.picMin.Visible = false;
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Location = new System.Drawing.Point(960, 28);
            this.picClose.Margin = new System.Windows.Forms.Padding(0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(23, 20);
            this.picClose.TabIndex = 8;
            this.picClose.TabStop = false;
            this.picClose.Visible = false;
            // 
            // panelBrower
            // 
            this.panelBrower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelBrower.Location = new System.Drawing.Point(337, 200);
            this.panelBrower.Margin = new System.Windows.Forms.Padding(0);
            this.panelBrower.Name = "panelBrower";
            this.panelBrower.Size = new System.Drawing.Size(350, 418);
            this.panelBrower.TabIndex = 6;
            this.panelBrower.Visible = false;
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1024, 0);
            this.panelTop.TabIndex = 9;
            // 
            // pctIco
            // 
            this.pctIco.BackColor = System.Drawing.Color.Transparent;
            this.pctIco.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pctIco.Location = new System.Drawing.Point(12, 8);
            this.pctIco.Name = "pctIco";
            this.pctIco.Size = new System.Drawing.Size(15, 17);
            this.pctIco.TabIndex = 4;
            this.pctIco.TabStop = false;
            this.pctIco.Visible = false;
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
            this.btnIco.Location = new System.Drawing.Point(1446, 8);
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
            // pspliter
            // 
            this.pspliter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pspliter.BackColor = System.Drawing.Color.Black;
            this.pspliter.Location = new System.Drawing.Point(1429, 0);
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
            this.pbxClose.Location = new System.Drawing.Point(1471, 5);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(23, 23);
            this.pbxClose.TabIndex = 1;
            this.pbxClose.TabStop = false;
            this.pbxClose.Visible = false;
            this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseEnter += new System.EventHandler(this.pbxClose_MouseEnter);
            this.pbxClose.MouseLeave += new System.EventHandler(this.pbxClose_MouseLeave);
            // 
            // FrmMeltaToLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.picMin);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.panelBrower);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pctIco);
            this.Controls.Add(this.btnIco);
            this.Controls.Add(this.pspliter);
            this.Controls.Add(this.pbxClose);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMeltaToLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMeltaToLogin";
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        public ButtonEx btnIco;
        private Panel panelBrower;
        public PictureBox pctIco;
        protected PictureBox pspliter;
        protected PictureBox pbxClose;
        private Panel panelTop;
        #region 变量
        PictureBox picClose;
        PictureBox picMin;
        #endregion
    }
}
