namespace DorlaTo.Teach.ZenmeVexList.View
{
    partial class UCShowKeJian
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsBookOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemShowInf = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRefreshDownLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMbook = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPreviewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.ReNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pbxDelet = new System.Windows.Forms.PictureBox();
            this.pbxBookimag = new System.Windows.Forms.PictureBox();
            this.toolTippbx = new System.Windows.Forms.ToolTip(this.components);
            this.pnlResouce = new System.Windows.Forms.Panel();
            this.pnlpbxBookimag = new System.Windows.Forms.Panel();
            this.pboxDefaultImag = new System.Windows.Forms.PictureBox();
            this.pbxShowcms = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.picBoxDelete = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.picBoxRename = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.txtKeJianTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlRefresh = new System.Windows.Forms.Panel();
            this.cmsBookOp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDelet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBookimag)).BeginInit();
            this.pnlpbxBookimag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxDefaultImag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowcms)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRename)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsBookOp
            // 
            this.cmsBookOp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(233)))), ((int)(((byte)(254)))));
            this.cmsBookOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRead,
            this.ToolStripMenuItemDelet,
            this.ToolStripMenuItemShowInf,
            this.ToolStripMenuItemRefreshDownLoad,
            this.ToolStripMenuItemMbook,
            this.ToolStripMenuItemSaveAs,
            this.ToolStripMenuItemPreviewProject,
            this.ReNameToolStripMenuItem,
            this.EditInfoToolStripMenuItem,
            this.ImportToolStripMenuItem});
            this.cmsBookOp.Name = "cmsBookOp";
            this.cmsBookOp.ShowImageMargin = false;
            this.cmsBookOp.Size = new System.Drawing.Size(98, 224);
            this.cmsBookOp.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBookOp_Opening);
            // 
            // ToolStripMenuItemRead
            // 
            this.ToolStripMenuItemRead.Name = "ToolStripMenuItemRead";
            this.ToolStripMenuItemRead.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemRead.Text = "阅读书籍";
            this.ToolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
            // 
            // ToolStripMenuItemDelet
            // 
            this.ToolStripMenuItemDelet.Name = "ToolStripMenuItemDelet";
            this.ToolStripMenuItemDelet.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemDelet.Text = "删除书籍";
            this.ToolStripMenuItemDelet.Click += new System.EventHandler(this.ToolStripMenuItemDelet_Click);
            // 
            // ToolStripMenuItemShowInf
            // 
            this.ToolStripMenuItemShowInf.Name = "ToolStripMenuItemShowInf";
            this.ToolStripMenuItemShowInf.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemShowInf.Text = "书籍信息";
            this.ToolStripMenuItemShowInf.Click += new System.EventHandler(this.ToolStripMenuItemShowInf_Click);
            // 
            // ToolStripMenuItemRefreshDownLoad
            // 
            this.ToolStripMenuItemRefreshDownLoad.Name = "ToolStripMenuItemRefreshDownLoad";
            this.ToolStripMenuItemRefreshDownLoad.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemRefreshDownLoad.Text = "更新书籍";
            this.ToolStripMenuItemRefreshDownLoad.Visible = false;
            this.ToolStripMenuItemRefreshDownLoad.Click += new System.EventHandler(this.ToolStripMenuItemRefreshDownLoad_Click);
            // 
            // ToolStripMenuItemMbook
            // 
            this.ToolStripMenuItemMbook.Name = "ToolStripMenuItemMbook";
            this.ToolStripMenuItemMbook.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemMbook.Text = "相关书籍";
            this.ToolStripMenuItemMbook.Visible = false;
            this.ToolStripMenuItemMbook.Click += new System.EventHandler(this.pnlResouce_Click);
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemSaveAs.Text = "另存为";
            this.ToolStripMenuItemSaveAs.Visible = false;
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // ToolStripMenuItemPreviewProject
            // 
            this.ToolStripMenuItemPreviewProject.Name = "ToolStripMenuItemPreviewProject";
            this.ToolStripMenuItemPreviewProject.Size = new System.Drawing.Size(97, 22);
            this.ToolStripMenuItemPreviewProject.Text = "预览课件";
            this.ToolStripMenuItemPreviewProject.Visible = false;
            this.ToolStripMenuItemPreviewProject.Click += new System.EventHandler(this.ToolStripMenuItemPreviewProject_Click);
            // 
            // ReNameToolStripMenuItem
            // 
            this.ReNameToolStripMenuItem.Name = "ReNameToolStripMenuItem";
            this.ReNameToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.ReNameToolStripMenuItem.Text = "重命名";
            this.ReNameToolStripMenuItem.Visible = false;
            this.ReNameToolStripMenuItem.Click += new System.EventHandler(this.ReNameToolStripMenuItem_Click);
            // 
            // EditInfoToolStripMenuItem
            // 
            this.EditInfoToolStripMenuItem.Name = "EditInfoToolStripMenuItem";
            this.EditInfoToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.EditInfoToolStripMenuItem.Text = "编辑信息";
            this.EditInfoToolStripMenuItem.Click += new System.EventHandler(this.EditInfoToolStripMenuItem_Click);
            // 
            // ImportToolStripMenuItem
            // 
            this.ImportToolStripMenuItem.Name = "ImportToolStripMenuItem";
            this.ImportToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.ImportToolStripMenuItem.Text = "导入书籍";
            this.ImportToolStripMenuItem.Visible = false;
            this.ImportToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripMenuItem_Click);
            // 
            // pbxDelet
            // 
            this.pbxDelet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxDelet.BackColor = System.Drawing.Color.White;
            this.pbxDelet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxDelet.Location = new System.Drawing.Point(143, 6);
            this.pbxDelet.Name = "pbxDelet";
            this.pbxDelet.Size = new System.Drawing.Size(17, 17);
            this.pbxDelet.TabIndex = 1;
            this.pbxDelet.TabStop = false;
            this.pbxDelet.Visible = false;
            this.pbxDelet.Click += new System.EventHandler(this.pbxDelet_Click);
            this.pbxDelet.MouseEnter += new System.EventHandler(this.pbxDelet_MouseEnter);
            this.pbxDelet.MouseLeave += new System.EventHandler(this.pbxDelet_MouseLeave);
            // 
            // pbxBookimag
            // 
            this.pbxBookimag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbxBookimag.BackColor = System.Drawing.Color.White;
            this.pbxBookimag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxBookimag.Location = new System.Drawing.Point(1, 1);
            this.pbxBookimag.Name = "pbxBookimag";
            this.pbxBookimag.Size = new System.Drawing.Size(164, 123);
            this.pbxBookimag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBookimag.TabIndex = 0;
            this.pbxBookimag.TabStop = false;
            this.pbxBookimag.Click += new System.EventHandler(this.pbxBookimag_Click);
            this.pbxBookimag.DoubleClick += new System.EventHandler(this.pbxBookimag_DoubleClick);
            this.pbxBookimag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbxBookimag_MouseClick);
            this.pbxBookimag.MouseEnter += new System.EventHandler(this.pbxBookimag_MouseEnter);
            this.pbxBookimag.MouseLeave += new System.EventHandler(this.pbxBookimag_MouseLeave);
            // 
            // pnlResouce
            // 
            this.pnlResouce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResouce.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlResouce.Location = new System.Drawing.Point(158, 2);
            this.pnlResouce.Name = "pnlResouce";
            this.pnlResouce.Size = new System.Drawing.Size(15, 56);
            this.pnlResouce.TabIndex = 2;
            this.pnlResouce.Click += new System.EventHandler(this.pnlResouce_Click);
            // 
            // pnlpbxBookimag
            // 
            this.pnlpbxBookimag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlpbxBookimag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.pnlpbxBookimag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlpbxBookimag.Controls.Add(this.pboxDefaultImag);
            this.pnlpbxBookimag.Controls.Add(this.pbxShowcms);
            this.pnlpbxBookimag.Controls.Add(this.pbxDelet);
            this.pnlpbxBookimag.Controls.Add(this.pbxBookimag);
            this.pnlpbxBookimag.Location = new System.Drawing.Point(4, 6);
            this.pnlpbxBookimag.Name = "pnlpbxBookimag";
            this.pnlpbxBookimag.Size = new System.Drawing.Size(166, 125);
            this.pnlpbxBookimag.TabIndex = 3;
            this.pnlpbxBookimag.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlpbxBookimag_Paint);
            // 
            // pboxDefaultImag
            // 
            this.pboxDefaultImag.BackColor = System.Drawing.Color.White;
            this.pboxDefaultImag.Location = new System.Drawing.Point(51, 33);
            this.pboxDefaultImag.Name = "pboxDefaultImag";
            this.pboxDefaultImag.Size = new System.Drawing.Size(65, 56);
            this.pboxDefaultImag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxDefaultImag.TabIndex = 3;
            this.pboxDefaultImag.TabStop = false;
            this.pboxDefaultImag.Visible = false;
            this.pboxDefaultImag.Click += new System.EventHandler(this.pbxBookimag_Click);
            this.pboxDefaultImag.DoubleClick += new System.EventHandler(this.pbxBookimag_DoubleClick);
            this.pboxDefaultImag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbxBookimag_MouseClick);
            this.pboxDefaultImag.MouseEnter += new System.EventHandler(this.pbxBookimag_MouseEnter);
            this.pboxDefaultImag.MouseLeave += new System.EventHandler(this.pbxBookimag_MouseLeave);
            // 
            // pbxShowcms
            // 
            this.pbxShowcms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxShowcms.BackColor = System.Drawing.Color.White;
            this.pbxShowcms.Location = new System.Drawing.Point(143, 6);
            this.pbxShowcms.Name = "pbxShowcms";
            this.pbxShowcms.Size = new System.Drawing.Size(17, 15);
            this.pbxShowcms.TabIndex = 2;
            this.pbxShowcms.TabStop = false;
            this.pbxShowcms.Visible = false;
            this.pbxShowcms.Click += new System.EventHandler(this.pbxShowcms_Click);
            this.pbxShowcms.MouseEnter += new System.EventHandler(this.pbxShowcms_MouseEnter);
            this.pbxShowcms.MouseLeave += new System.EventHandler(this.pbxShowcms_MouseLeave);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.picBoxDelete);
            this.pnlTitle.Controls.Add(this.picBoxRename);
            this.pnlTitle.Controls.Add(this.txtKeJianTitle);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(4, 136);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(165, 20);
            this.pnlTitle.TabIndex = 4;
            // 
            // picBoxDelete
            // 
            this.picBoxDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picBoxDelete.DisenabledImage = null;
            this.picBoxDelete.DownImage = null;
            this.picBoxDelete.HoverImage = null;
            this.picBoxDelete.Location = new System.Drawing.Point(146, 2);
            this.picBoxDelete.Mode = false;
            this.picBoxDelete.Name = "picBoxDelete";
            this.picBoxDelete.NormalImage = null;
            this.picBoxDelete.Selected = false;
            this.picBoxDelete.SelectedImage = null;
            this.picBoxDelete.Size = new System.Drawing.Size(16, 16);
            this.picBoxDelete.TabIndex = 3;
            this.picBoxDelete.TabStop = false;
            this.picBoxDelete.Visible = false;
            // 
            // picBoxRename
            // 
            this.picBoxRename.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picBoxRename.DisenabledImage = null;
            this.picBoxRename.DownImage = null;
            this.picBoxRename.HoverImage = null;
            this.picBoxRename.Location = new System.Drawing.Point(127, 2);
            this.picBoxRename.Mode = false;
            this.picBoxRename.Name = "picBoxRename";
            this.picBoxRename.NormalImage = null;
            this.picBoxRename.Selected = false;
            this.picBoxRename.SelectedImage = null;
            this.picBoxRename.Size = new System.Drawing.Size(16, 16);
            this.picBoxRename.TabIndex = 2;
            this.picBoxRename.TabStop = false;
            this.picBoxRename.Visible = false;
            this.picBoxRename.Click += new System.EventHandler(this.picBoxRename_Click);
            // 
            // txtKeJianTitle
            // 
            this.txtKeJianTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeJianTitle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeJianTitle.Location = new System.Drawing.Point(1, 2);
            this.txtKeJianTitle.Name = "txtKeJianTitle";
            this.txtKeJianTitle.Size = new System.Drawing.Size(121, 16);
            this.txtKeJianTitle.TabIndex = 1;
            this.txtKeJianTitle.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(166, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "无";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new System.EventHandler(this.picBoxRename_Click);
            // 
            // pnlRefresh
            // 
            this.pnlRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlRefresh.Location = new System.Drawing.Point(158, 58);
            this.pnlRefresh.Name = "pnlRefresh";
            this.pnlRefresh.Size = new System.Drawing.Size(15, 34);
            this.pnlRefresh.TabIndex = 5;
            this.pnlRefresh.Visible = false;
            this.pnlRefresh.Click += new System.EventHandler(this.pnlRefresh_Click);
            // 
            // UCShowKeJian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pnlRefresh);
            this.Controls.Add(this.pnlpbxBookimag);
            this.Controls.Add(this.pnlResouce);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UCShowKeJian";
            this.Size = new System.Drawing.Size(175, 161);
            this.Load += new System.EventHandler(this.DorlaTo_Load);
            this.cmsBookOp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDelet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBookimag)).EndInit();
            this.pnlpbxBookimag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxDefaultImag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowcms)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRename)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip cmsBookOp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRead;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShowInf;
        private System.Windows.Forms.PictureBox pbxDelet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRefreshDownLoad;
        private System.Windows.Forms.Panel pnlResouce;
        private System.Windows.Forms.PictureBox pbxShowcms;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMbook;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPreviewProject;
        private System.Windows.Forms.Panel pnlRefresh;
        private System.Windows.Forms.ToolStripMenuItem ReNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportToolStripMenuItem;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.TextBox txtKeJianTitle;
        public DorlaTo.Common.Controls.CustomButton.PictureButton picBoxDelete;
        public DorlaTo.Common.Controls.CustomButton.PictureButton picBoxRename;
        public System.Windows.Forms.PictureBox pbxBookimag;
        public System.Windows.Forms.ToolTip toolTippbx;
        private System.Windows.Forms.Panel pnlpbxBookimag;
        public System.Windows.Forms.PictureBox pboxDefaultImag;
    }
}
