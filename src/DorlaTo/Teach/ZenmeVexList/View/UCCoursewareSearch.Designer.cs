namespace DorlaTo.Teach.ZenmeVexList.View
{
    partial class UCCoursewareSearch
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblimportProject = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImputCourseware = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnImportProjcet = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.pbxcbxSort = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.cbxSort = new System.Windows.Forms.ComboBox();
            this.pbxbg3 = new System.Windows.Forms.PictureBox();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.lblimportProject);
            this.pnlButton.Controls.Add(this.label1);
            this.pnlButton.Controls.Add(this.btnImputCourseware);
            this.pnlButton.Controls.Add(this.btnImportProjcet);
            this.pnlButton.Location = new System.Drawing.Point(43, 18);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(356, 43);
            this.pnlButton.TabIndex = 26;
            // 
            // lblimportProject
            // 
            this.lblimportProject.AutoSize = true;
            this.lblimportProject.Location = new System.Drawing.Point(202, 16);
            this.lblimportProject.Name = "lblimportProject";
            this.lblimportProject.Size = new System.Drawing.Size(77, 12);
            this.lblimportProject.TabIndex = 23;
            this.lblimportProject.Text = "导入教学设计";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "导入课件";
            // 
            // btnImputCourseware
            // 
            this.btnImputCourseware.BackColor = System.Drawing.Color.Transparent;
            this.btnImputCourseware.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImputCourseware.IsSelected = false;
            this.btnImputCourseware.Location = new System.Drawing.Point(0, 0);
            this.btnImputCourseware.Name = "btnImputCourseware";
            this.btnImputCourseware.Size = new System.Drawing.Size(42, 43);
            this.btnImputCourseware.TabIndex = 19;
            this.btnImputCourseware.TabStop = false;
            // 
            // btnImportProjcet
            // 
            this.btnImportProjcet.BackColor = System.Drawing.Color.Transparent;
            this.btnImportProjcet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportProjcet.IsSelected = false;
            this.btnImportProjcet.Location = new System.Drawing.Point(154, 0);
            this.btnImportProjcet.Name = "btnImportProjcet";
            this.btnImportProjcet.Size = new System.Drawing.Size(42, 43);
            this.btnImportProjcet.TabIndex = 21;
            this.btnImportProjcet.TabStop = false;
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
            this.pbxcbxSort.Location = new System.Drawing.Point(869, 33);
            this.pbxcbxSort.Mode = false;
            this.pbxcbxSort.Name = "pbxcbxSort";
            this.pbxcbxSort.NormalBackColor = System.Drawing.Color.White;
            this.pbxcbxSort.NormalFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.NormalImage = null;
            this.pbxcbxSort.Selected = false;
            this.pbxcbxSort.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxcbxSort.SelectedImage = null;
            this.pbxcbxSort.Size = new System.Drawing.Size(18, 20);
            this.pbxcbxSort.TabIndex = 25;
            this.pbxcbxSort.TabStop = false;
            this.pbxcbxSort.UseVisualStyleBackColor = false;
            // 
            // cbxSort
            // 
            this.cbxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(110)))), ((int)(((byte)(107))))); 
            this.cbxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSort.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxSort.ForeColor = System.Drawing.Color.White;
            this.cbxSort.FormattingEnabled = true;
            this.cbxSort.Items.AddRange(new object[] {
            "全部",
            "课件",
            "教学设计"});
            this.cbxSort.Location = new System.Drawing.Point(769, 32);
            this.cbxSort.Name = "cbxSort";
            this.cbxSort.Size = new System.Drawing.Size(118, 21);
            this.cbxSort.TabIndex = 23;
            // 
            // pbxbg3
            // 
            this.pbxbg3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxbg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxbg3.Location = new System.Drawing.Point(767, 29);
            this.pbxbg3.Name = "pbxbg3";
            this.pbxbg3.Size = new System.Drawing.Size(124, 27);
            this.pbxbg3.TabIndex = 24;
            this.pbxbg3.TabStop = false;
            // 
            // UCCoursewareSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pbxcbxSort);
            this.Controls.Add(this.cbxSort);
            this.Controls.Add(this.pbxbg3);
            this.Name = "UCCoursewareSearch";
            this.Size = new System.Drawing.Size(956, 87);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxbg3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label label1;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnImputCourseware;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnImportProjcet;
        internal System.Windows.Forms.Label lblimportProject;
        public System.Windows.Forms.ComboBox cbxSort;
        private System.Windows.Forms.PictureBox pbxbg3;
        public DorlaTo.Common.Controls.CustomButton.ButtonEx pbxcbxSort;
    }
}
