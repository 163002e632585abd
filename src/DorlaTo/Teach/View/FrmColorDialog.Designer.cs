namespace DorlaTo.Teach.View
{
    partial class FrmColorDialog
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
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblBackPicture = new System.Windows.Forms.Label();
            this.lblStandardColor = new System.Windows.Forms.Label();
            this.llkBrowser = new System.Windows.Forms.LinkLabel();
            this.pctImage = new System.Windows.Forms.PictureBox();
            this.btnSetupClass = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnSetupPage = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.tlColor2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlStandardColor = new System.Windows.Forms.TableLayoutPanel();
            this.pctOther = new System.Windows.Forms.Panel();
            this.lklOther = new System.Windows.Forms.LinkLabel();
            this.tlColor1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.btnTemplate = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).BeginInit();
            this.pnlImage.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(430, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(417, 0);
            this.pspliter.Size = new System.Drawing.Size(14, 31);
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBackColor.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblBackColor.Location = new System.Drawing.Point(13, 52);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(72, 13);
            this.lblBackColor.TabIndex = 3;
            // 
            // lblBackPicture
            // 
            this.lblBackPicture.AutoSize = true;
            this.lblBackPicture.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBackPicture.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblBackPicture.Location = new System.Drawing.Point(240, 54);
            this.lblBackPicture.Name = "lblBackPicture";
            this.lblBackPicture.Size = new System.Drawing.Size(72, 13);
            this.lblBackPicture.TabIndex = 4;
            // 
            // lblStandardColor
            // 
            this.lblStandardColor.AutoSize = true;
            this.lblStandardColor.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStandardColor.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblStandardColor.Location = new System.Drawing.Point(13, 225);
            this.lblStandardColor.Name = "lblStandardColor";
            this.lblStandardColor.Size = new System.Drawing.Size(59, 13);
            this.lblStandardColor.TabIndex = 5;
            // 
            // llkBrowser
            // 
            this.llkBrowser.AutoSize = true;
            this.llkBrowser.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llkBrowser.Location = new System.Drawing.Point(378, 54);
            this.llkBrowser.Name = "llkBrowser";
            this.llkBrowser.Size = new System.Drawing.Size(54, 13);
            this.llkBrowser.TabIndex = 6;
            this.llkBrowser.TabStop = true;
            // 
            // pctImage
            // 
            this.pctImage.Location = new System.Drawing.Point(3, 3);
            this.pctImage.Name = "pctImage";
            this.pctImage.Size = new System.Drawing.Size(188, 120);
            this.pctImage.TabIndex = 7;
            this.pctImage.TabStop = false;
            // 
            // btnSetupClass
            // 
            this.btnSetupClass.DownFontColor = System.Drawing.Color.Black;
            this.btnSetupClass.DownImage = null;
            this.btnSetupClass.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetupClass.FlatAppearance.BorderSize = 0;
            this.btnSetupClass.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnSetupClass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSetupClass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSetupClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetupClass.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetupClass.ForeColor = System.Drawing.Color.Black;
            this.btnSetupClass.HandleEvent = true;
            this.btnSetupClass.HoverFontColor = System.Drawing.Color.Black;
            this.btnSetupClass.HoverImage = null;
            this.btnSetupClass.IsDefault1 = false;
            this.btnSetupClass.Location = new System.Drawing.Point(242, 215);
            this.btnSetupClass.Mode = false;
            this.btnSetupClass.Name = "btnSetupClass";
            this.btnSetupClass.NormalFontColor = System.Drawing.Color.Black;
            this.btnSetupClass.NormalImage = null;
            this.btnSetupClass.Selected = false;
            this.btnSetupClass.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSetupClass.SelectedImage = null;
            this.btnSetupClass.Size = new System.Drawing.Size(89, 29);
            this.btnSetupClass.TabIndex = 8;
            this.btnSetupClass.UseVisualStyleBackColor = true;
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.DownFontColor = System.Drawing.Color.Black;
            this.btnSetupPage.DownImage = null;
            this.btnSetupPage.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetupPage.FlatAppearance.BorderSize = 0;
            this.btnSetupPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnSetupPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSetupPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSetupPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetupPage.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetupPage.ForeColor = System.Drawing.Color.Black;
            this.btnSetupPage.HandleEvent = true;
            this.btnSetupPage.HoverFontColor = System.Drawing.Color.Black;
            this.btnSetupPage.HoverImage = null;
            this.btnSetupPage.IsDefault1 = false;
            this.btnSetupPage.Location = new System.Drawing.Point(343, 215);
            this.btnSetupPage.Mode = false;
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.NormalFontColor = System.Drawing.Color.Black;
            this.btnSetupPage.NormalImage = null;
            this.btnSetupPage.Selected = false;
            this.btnSetupPage.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSetupPage.SelectedImage = null;
            this.btnSetupPage.Size = new System.Drawing.Size(89, 29);
            this.btnSetupPage.TabIndex = 9;
            this.btnSetupPage.UseVisualStyleBackColor = true;
            // 
            // tlColor2
            // 
            this.tlColor2.ColumnCount = 10;
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor2.Location = new System.Drawing.Point(15, 103);
            this.tlColor2.Name = "tlColor2";
            this.tlColor2.RowCount = 5;
            this.tlColor2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlColor2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlColor2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlColor2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlColor2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlColor2.Size = new System.Drawing.Size(220, 110);
            this.tlColor2.TabIndex = 10;
            // 
            // tlStandardColor
            // 
            this.tlStandardColor.ColumnCount = 10;
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlStandardColor.Location = new System.Drawing.Point(15, 242);
            this.tlStandardColor.Name = "tlStandardColor";
            this.tlStandardColor.RowCount = 1;
            this.tlStandardColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlStandardColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlStandardColor.Size = new System.Drawing.Size(220, 22);
            this.tlStandardColor.TabIndex = 11;
            // 
            // pctOther
            // 
            this.pctOther.Location = new System.Drawing.Point(14, 275);
            this.pctOther.Name = "pctOther";
            this.pctOther.Size = new System.Drawing.Size(20, 20);
            this.pctOther.TabIndex = 12;
            // 
            // lklOther
            // 
            this.lklOther.ActiveLinkColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lklOther.AutoSize = true;
            this.lklOther.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lklOther.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lklOther.LinkColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lklOther.Location = new System.Drawing.Point(41, 277);
            this.lklOther.Name = "lklOther";
            this.lklOther.Size = new System.Drawing.Size(84, 14);
            this.lklOther.TabIndex = 13;
            this.lklOther.TabStop = true;
            this.lklOther.VisitedLinkColor = System.Drawing.Color.FromArgb(85, 85, 85);
            // 
            // tlColor1
            // 
            this.tlColor1.ColumnCount = 10;
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlColor1.Location = new System.Drawing.Point(15, 71);
            this.tlColor1.Name = "tlColor1";
            this.tlColor1.RowCount = 1;
            this.tlColor1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlColor1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlColor1.Size = new System.Drawing.Size(220, 22);
            this.tlColor1.TabIndex = 14;
            // 
            // pnlImage
            // 
            this.pnlImage.BackColor = System.Drawing.Color.White;
            this.pnlImage.Controls.Add(this.pctImage);
            this.pnlImage.Location = new System.Drawing.Point(1, 1);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(194, 126);
            this.pnlImage.TabIndex = 15;
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.pnlBorder.Controls.Add(this.pnlImage);
            this.pnlBorder.Location = new System.Drawing.Point(240, 73);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(196, 128);
            this.pnlBorder.TabIndex = 16;
            // 
            // btnTemplate
            // 
            this.btnTemplate.DownFontColor = System.Drawing.Color.Black;
            this.btnTemplate.DownImage = null;
            this.btnTemplate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTemplate.FlatAppearance.BorderSize = 0;
            this.btnTemplate.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTemplate.ForeColor = System.Drawing.Color.Black;
            this.btnTemplate.HandleEvent = true;
            this.btnTemplate.HoverFontColor = System.Drawing.Color.Black;
            this.btnTemplate.HoverImage = null;
            this.btnTemplate.IsDefault1 = false;
            this.btnTemplate.Location = new System.Drawing.Point(242, 252);
            this.btnTemplate.Mode = false;
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.NormalFontColor = System.Drawing.Color.Black;
            this.btnTemplate.NormalImage = null;
            this.btnTemplate.Selected = false;
            this.btnTemplate.SelectedFontColor = System.Drawing.Color.Black;
            this.btnTemplate.SelectedImage = null;
            this.btnTemplate.Size = new System.Drawing.Size(192, 39);
            this.btnTemplate.TabIndex = 17;
            this.btnTemplate.UseVisualStyleBackColor = true;
            // 
            // FrmColorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 317);
            this.Controls.Add(this.tlColor1);
            this.Controls.Add(this.lklOther);
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.pctOther);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.tlStandardColor);
            this.Controls.Add(this.tlColor2);
            this.Controls.Add(this.btnSetupPage);
            this.Controls.Add(this.btnSetupClass);
            this.Controls.Add(this.llkBrowser);
            this.Controls.Add(this.lblStandardColor);
            this.Controls.Add(this.lblBackPicture);
            this.Controls.Add(this.lblBackColor);
            this.Name = "FrmColorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.lblBackColor, 0);
            this.Controls.SetChildIndex(this.lblBackPicture, 0);
            this.Controls.SetChildIndex(this.lblStandardColor, 0);
            this.Controls.SetChildIndex(this.llkBrowser, 0);
            this.Controls.SetChildIndex(this.btnSetupClass, 0);
            this.Controls.SetChildIndex(this.btnSetupPage, 0);
            this.Controls.SetChildIndex(this.tlColor2, 0);
            this.Controls.SetChildIndex(this.tlStandardColor, 0);
            this.Controls.SetChildIndex(this.btnTemplate, 0);
            this.Controls.SetChildIndex(this.pctOther, 0);
            this.Controls.SetChildIndex(this.pnlBorder, 0);
            this.Controls.SetChildIndex(this.lklOther, 0);
            this.Controls.SetChildIndex(this.tlColor1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImage)).EndInit();
            this.pnlImage.ResumeLayout(false);
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblBackPicture;
        private System.Windows.Forms.Label lblStandardColor;
        private System.Windows.Forms.LinkLabel llkBrowser;
        private System.Windows.Forms.PictureBox pctImage;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnSetupClass;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnSetupPage;
        private System.Windows.Forms.TableLayoutPanel tlColor2;
        private System.Windows.Forms.TableLayoutPanel tlStandardColor;
        private System.Windows.Forms.Panel pctOther;
        private System.Windows.Forms.LinkLabel lklOther;
        private System.Windows.Forms.TableLayoutPanel tlColor1;
        private System.Windows.Forms.Panel pnlImage;
        private System.Windows.Forms.Panel pnlBorder;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnTemplate;
    }
}
