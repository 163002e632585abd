namespace DorlaTo.Teach.ZenmeVexList.View
{
    partial class UCZenmeVexSearch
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
            this.cbxSort = new System.Windows.Forms.ComboBox();
            this.pbxbg3 = new System.Windows.Forms.PictureBox();
            this.pnlSearch = new WeifenLuo.WinFormsUI.Controls.CustomPanle.TransparentPanel();
            this.txtSearchText = new DorlaTo.Common.Controls.CustomTextbox.TextBoxTransparent();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.labnetdrive = new System.Windows.Forms.Label();
            this.btnSearchEnable = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnImport = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnNew = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.pbxcbxSort = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblImport = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxSort
            // 
            this.cbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSort.BackColor = System.Drawing.Color.FromArgb(101, 110, 107);
            this.cbxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSort.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxSort.ForeColor = System.Drawing.Color.White;
            this.cbxSort.FormattingEnabled = true;
            this.cbxSort.Location = new System.Drawing.Point(797, 70);
            this.cbxSort.Name = "cbxSort";
            this.cbxSort.Size = new System.Drawing.Size(118, 21);
            this.cbxSort.TabIndex = 13;
            this.cbxSort.SelectedIndexChanged += new System.EventHandler(this.cbxSort_SelectedIndexChanged);
            // 
            // pbxbg3
            // 
            this.pbxbg3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxbg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxbg3.Location = new System.Drawing.Point(794, 68);
            this.pbxbg3.Name = "pbxbg3";
            this.pbxbg3.Size = new System.Drawing.Size(124, 27);
            this.pbxbg3.TabIndex = 14;
            this.pbxbg3.TabStop = false;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlSearch.Controls.Add(this.txtSearchText);
            this.pnlSearch.Location = new System.Drawing.Point(710, 4);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Picture = null;
            this.pnlSearch.Size = new System.Drawing.Size(174, 27);
            this.pnlSearch.TabIndex = 16;
            // 
            // txtSearchText
            // 
            this.txtSearchText.BackColor = System.Drawing.Color.White;
            this.txtSearchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchText.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearchText.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.txtSearchText.Location = new System.Drawing.Point(10, 6);
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(160, 15);
            this.txtSearchText.TabIndex = 0;
            this.txtSearchText.Enter += new System.EventHandler(this.tbxSearchKey_Enter);
            this.txtSearchText.Leave += new System.EventHandler(this.tbxSearchKey_Leave);
            this.txtSearchText.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbxSearchKey_PreviewKeyDown);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(86, 77, 68);
            this.lblTitle.Location = new System.Drawing.Point(44, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(75, 33);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.labnetdrive);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.btnSearchEnable);
            this.pnlTitle.Controls.Add(this.pnlSearch);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(956, 36);
            this.pnlTitle.TabIndex = 20;
            // 
            // labnetdrive
            // 
            this.labnetdrive.BackColor = System.Drawing.Color.Transparent;
            this.labnetdrive.ForeColor = System.Drawing.Color.FromArgb(86, 77, 68);
            this.labnetdrive.Location = new System.Drawing.Point(145, 2);
            this.labnetdrive.Name = "labnetdrive";
            this.labnetdrive.Size = new System.Drawing.Size(75, 33);
            this.labnetdrive.TabIndex = 18;
            this.labnetdrive.Text = "我的网盘";
            this.labnetdrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labnetdrive.Visible = false;
            // 
            // btnSearchEnable
            // 
            this.btnSearchEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchEnable.BackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.DownBackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.DownFontColor = System.Drawing.Color.Black;
            this.btnSearchEnable.DownImage = null;
            this.btnSearchEnable.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.FlatAppearance.BorderSize = 0;
            this.btnSearchEnable.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchEnable.ForeColor = System.Drawing.Color.Black;
            this.btnSearchEnable.HandleEvent = true;
            this.btnSearchEnable.HoverFontColor = System.Drawing.Color.Black;
            this.btnSearchEnable.HoverImage = null;
            this.btnSearchEnable.IsDefault1 = false;
            this.btnSearchEnable.Location = new System.Drawing.Point(882, 3);
            this.btnSearchEnable.Mode = true;
            this.btnSearchEnable.Name = "btnSearchEnable";
            this.btnSearchEnable.NormalBackColor = System.Drawing.Color.FromArgb(193, 180, 164);
            this.btnSearchEnable.NormalFontColor = System.Drawing.Color.Black;
            this.btnSearchEnable.NormalImage = null;
            this.btnSearchEnable.Selected = false;
            this.btnSearchEnable.SelectedFontColor = System.Drawing.Color.Black;
            this.btnSearchEnable.SelectedImage = null;
            this.btnSearchEnable.Size = new System.Drawing.Size(33, 27);
            this.btnSearchEnable.TabIndex = 4;
            this.btnSearchEnable.TabStop = false;
            this.btnSearchEnable.UseVisualStyleBackColor = false;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.IsSelected = false;
            this.btnImport.Location = new System.Drawing.Point(207, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(42, 43);
            this.btnImport.TabIndex = 21;
            this.btnImport.TabStop = false;
            this.btnImport.MouseEnter += new System.EventHandler(this.lblImport_MouseEnter);
            this.btnImport.MouseLeave += new System.EventHandler(this.lblImport_MouseLeave);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.IsSelected = false;
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(42, 43);
            this.btnNew.TabIndex = 19;
            this.btnNew.TabStop = false;
            this.btnNew.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            this.btnNew.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            // 
            // pbxcbxSort
            // 
            this.pbxcbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxcbxSort.BackColor = System.Drawing.Color.White;
            this.pbxcbxSort.DownBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.DownFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.DownImage = null;
            this.pbxcbxSort.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxcbxSort.FlatAppearance.BorderSize = 0;
            this.pbxcbxSort.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxcbxSort.ForeColor = System.Drawing.Color.Black;
            this.pbxcbxSort.HandleEvent = true;
            this.pbxcbxSort.HoverFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.HoverImage = null;
            this.pbxcbxSort.IsDefault1 = false;
            this.pbxcbxSort.Location = new System.Drawing.Point(891, 71);
            this.pbxcbxSort.Mode = false;
            this.pbxcbxSort.Name = "pbxcbxSort";
            this.pbxcbxSort.NormalBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.NormalFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.NormalImage = null;
            this.pbxcbxSort.Selected = false;
            this.pbxcbxSort.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.SelectedImage = null;
            this.pbxcbxSort.Size = new System.Drawing.Size(23, 20);
            this.pbxcbxSort.TabIndex = 15;
            this.pbxcbxSort.TabStop = false;
            this.pbxcbxSort.UseVisualStyleBackColor = false;
            this.pbxcbxSort.Click += new System.EventHandler(this.pbxcbxSort_Click);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.lblImport);
            this.pnlButton.Controls.Add(this.lblNew);
            this.pnlButton.Controls.Add(this.btnNew);
            this.pnlButton.Controls.Add(this.btnImport);
            this.pnlButton.Location = new System.Drawing.Point(267, 54);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(419, 43);
            this.pnlButton.TabIndex = 22;
            // 
            // lblImport
            // 
            this.lblImport.AutoSize = true;
            this.lblImport.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.lblImport.Location = new System.Drawing.Point(262, 7);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(0, 14);
            this.lblImport.TabIndex = 24;
            this.lblImport.MouseEnter += new System.EventHandler(this.lblImport_MouseEnter);
            this.lblImport.MouseLeave += new System.EventHandler(this.lblImport_MouseLeave);
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.ForeColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.lblNew.Location = new System.Drawing.Point(55, 7);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(0, 14);
            this.lblNew.TabIndex = 23;
            this.lblNew.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            this.lblNew.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            // 
            // UCZenmeVexSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(151, 176, 173);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pbxcbxSort);
            this.Controls.Add(this.cbxSort);
            this.Controls.Add(this.pbxbg3);
            this.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCZenmeVexSearch";
            this.Size = new System.Drawing.Size(956, 112);
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);
        }

        public DorlaTo.Common.Controls.CustomTextbox.TextBoxTransparent txtSearchText;
        public DorlaTo.Common.Controls.CustomButton.ButtonEx btnSearchEnable;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxcbxSort;
        public System.Windows.Forms.ComboBox cbxSort;
        private System.Windows.Forms.PictureBox pbxbg3;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.TransparentPanel pnlSearch;
        private System.Windows.Forms.Label lblTitle;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnNew;
        private System.Windows.Forms.Panel pnlTitle;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnImport;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label labnetdrive;
        public System.Windows.Forms.Label lblImport;
        public System.Windows.Forms.Label lblNew;
    }
}
