namespace DorlaTo.Bookshelf
{
    partial class UcShowBook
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

        #region 组件设计器生成的代码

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
            this.toolTippbx = new System.Windows.Forms.ToolTip(this.components);
            this.pnlResouce = new System.Windows.Forms.Panel();
            this.pnlpbxBookimag = new System.Windows.Forms.Panel();
            this.pnldownpage = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBookName = new System.Windows.Forms.Label();
            this.lblBookClass = new System.Windows.Forms.Label();
            this.fileTransfersBar1 = new DorlaTo.Common.Controls.FileTransfersBarEx();
            this.pboxDelBlue = new System.Windows.Forms.PictureBox();
            this.progressBarbookd = new System.Windows.Forms.ProgressBar();
            this.pboxBookDDel = new System.Windows.Forms.PictureBox();
            this.lblbookDProcess = new System.Windows.Forms.Label();
            this.pnlRefresh = new System.Windows.Forms.Panel();
            this.pbxShowcms = new System.Windows.Forms.PictureBox();
            this.pbxBookimag = new DorlaTo.CustomControl.Controls.CustomButton.PictureBoxEx();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmsBookOp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDelet)).BeginInit();
            this.pnlpbxBookimag.SuspendLayout();
            this.pnldownpage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxDelBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBookDDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowcms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBookimag)).BeginInit();
            this.pnlTitle.SuspendLayout();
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
            this.cmsBookOp.Size = new System.Drawing.Size(100, 224);
            this.cmsBookOp.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBookOp_Opening);
            // 
            // ToolStripMenuItemRead
            // 
            this.ToolStripMenuItemRead.Name = "ToolStripMenuItemRead";
            this.ToolStripMenuItemRead.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemRead.Text = "阅读书籍";
            this.ToolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
            // 
            // ToolStripMenuItemDelet
            // 
            this.ToolStripMenuItemDelet.Name = "ToolStripMenuItemDelet";
            this.ToolStripMenuItemDelet.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemDelet.Text = "删除书籍";
            this.ToolStripMenuItemDelet.Click += new System.EventHandler(this.ToolStripMenuItemDelet_Click);
            // 
            // ToolStripMenuItemShowInf
            // 
            this.ToolStripMenuItemShowInf.Name = "ToolStripMenuItemShowInf";
            this.ToolStripMenuItemShowInf.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemShowInf.Text = "书籍信息";
            this.ToolStripMenuItemShowInf.Click += new System.EventHandler(this.ToolStripMenuItemShowInf_Click);
            // 
            // ToolStripMenuItemRefreshDownLoad
            // 
            this.ToolStripMenuItemRefreshDownLoad.Name = "ToolStripMenuItemRefreshDownLoad";
            this.ToolStripMenuItemRefreshDownLoad.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemRefreshDownLoad.Text = "更新书籍";
            this.ToolStripMenuItemRefreshDownLoad.Visible = false;
            this.ToolStripMenuItemRefreshDownLoad.Click += new System.EventHandler(this.ToolStripMenuItemRefreshDownLoad_Click);
            // 
            // ToolStripMenuItemMbook
            // 
            this.ToolStripMenuItemMbook.Name = "ToolStripMenuItemMbook";
            this.ToolStripMenuItemMbook.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemMbook.Text = "相关书籍";
            this.ToolStripMenuItemMbook.Visible = false;
            this.ToolStripMenuItemMbook.Click += new System.EventHandler(this.pnlResouce_Click);
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemSaveAs.Text = "另存为";
            this.ToolStripMenuItemSaveAs.Visible = false;
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // ToolStripMenuItemPreviewProject
            // 
            this.ToolStripMenuItemPreviewProject.Name = "ToolStripMenuItemPreviewProject";
            this.ToolStripMenuItemPreviewProject.Size = new System.Drawing.Size(99, 22);
            this.ToolStripMenuItemPreviewProject.Text = "预览课件";
            this.ToolStripMenuItemPreviewProject.Visible = false;
            this.ToolStripMenuItemPreviewProject.Click += new System.EventHandler(this.ToolStripMenuItemPreviewProject_Click);
            // 
            // ReNameToolStripMenuItem
            // 
            this.ReNameToolStripMenuItem.Name = "ReNameToolStripMenuItem";
            this.ReNameToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.ReNameToolStripMenuItem.Text = "重命名";
            this.ReNameToolStripMenuItem.Visible = false;
            this.ReNameToolStripMenuItem.Click += new System.EventHandler(this.ReNameToolStripMenuItem_Click);
            // 
            // EditInfoToolStripMenuItem
            // 
            this.EditInfoToolStripMenuItem.Name = "EditInfoToolStripMenuItem";
            this.EditInfoToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.EditInfoToolStripMenuItem.Text = "编辑信息";
            this.EditInfoToolStripMenuItem.Click += new System.EventHandler(this.EditInfoToolStripMenuItem_Click);
            // 
            // ImportToolStripMenuItem
            // 
            this.ImportToolStripMenuItem.Name = "ImportToolStripMenuItem";
            this.ImportToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.ImportToolStripMenuItem.Text = "导入书籍";
            this.ImportToolStripMenuItem.Visible = false;
            this.ImportToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripMenuItem_Click);
            // 
            // pbxDelet
            // 
            this.pbxDelet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxDelet.BackColor = System.Drawing.Color.White;
            this.pbxDelet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxDelet.Location = new System.Drawing.Point(82, 6);
            this.pbxDelet.Name = "pbxDelet";
            this.pbxDelet.Size = new System.Drawing.Size(17, 17);
            this.pbxDelet.TabIndex = 1;
            this.pbxDelet.TabStop = false;
            this.pbxDelet.Visible = false;
            this.pbxDelet.Click += new System.EventHandler(this.pbxDelet_Click);
            this.pbxDelet.MouseEnter += new System.EventHandler(this.pbxDelet_MouseEnter);
            this.pbxDelet.MouseLeave += new System.EventHandler(this.pbxDelet_MouseLeave);
            // 
            // pnlResouce
            // 
            this.pnlResouce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResouce.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlResouce.Location = new System.Drawing.Point(88, 2);
            this.pnlResouce.Name = "pnlResouce";
            this.pnlResouce.Size = new System.Drawing.Size(15, 56);
            this.pnlResouce.TabIndex = 2;
            this.pnlResouce.Visible = false;
            this.pnlResouce.Click += new System.EventHandler(this.pnlResouce_Click);
            // 
            // pnlpbxBookimag
            // 
            this.pnlpbxBookimag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlpbxBookimag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlpbxBookimag.Controls.Add(this.pnldownpage);
            this.pnlpbxBookimag.Controls.Add(this.pnlRefresh);
            this.pnlpbxBookimag.Controls.Add(this.pbxShowcms);
            this.pnlpbxBookimag.Controls.Add(this.pbxDelet);
            this.pnlpbxBookimag.Controls.Add(this.pbxBookimag);
            this.pnlpbxBookimag.Location = new System.Drawing.Point(0, 0);
            this.pnlpbxBookimag.Name = "pnlpbxBookimag";
            this.pnlpbxBookimag.Size = new System.Drawing.Size(105, 146);
            this.pnlpbxBookimag.TabIndex = 3;
            this.pnlpbxBookimag.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlpbxBookimag_Paint);
            // 
            // pnldownpage
            // 
            this.pnldownpage.BackColor = System.Drawing.Color.Black;
            this.pnldownpage.Controls.Add(this.panel1);
            this.pnldownpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnldownpage.Location = new System.Drawing.Point(0, 0);
            this.pnldownpage.Name = "pnldownpage";
            this.pnldownpage.Size = new System.Drawing.Size(105, 146);
            this.pnldownpage.TabIndex = 8;
            this.pnldownpage.Visible = false;
            this.pnldownpage.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBookName);
            this.panel1.Controls.Add(this.lblBookClass);
            this.panel1.Controls.Add(this.fileTransfersBar1);
            this.panel1.Controls.Add(this.pboxDelBlue);
            this.panel1.Controls.Add(this.progressBarbookd);
            this.panel1.Controls.Add(this.pboxBookDDel);
            this.panel1.Controls.Add(this.lblbookDProcess);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 146);
            this.panel1.TabIndex = 7;
            // 
            // lblBookName
            // 
            this.lblBookName.BackColor = System.Drawing.Color.Transparent;
            this.lblBookName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBookName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblBookName.Location = new System.Drawing.Point(3, 36);
            this.lblBookName.Name = "lblBookName";
            this.lblBookName.Size = new System.Drawing.Size(102, 20);
            this.lblBookName.TabIndex = 10;
            this.lblBookName.Text = "语文";
            this.lblBookName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBookClass
            // 
            this.lblBookClass.BackColor = System.Drawing.Color.Transparent;
            this.lblBookClass.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBookClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblBookClass.Location = new System.Drawing.Point(0, 52);
            this.lblBookClass.Name = "lblBookClass";
            this.lblBookClass.Size = new System.Drawing.Size(105, 20);
            this.lblBookClass.TabIndex = 9;
            this.lblBookClass.Text = "九年级下册";
            this.lblBookClass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fileTransfersBar1
            // 
            this.fileTransfersBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.fileTransfersBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.fileTransfersBar1.BorderdownangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            this.fileTransfersBar1.BorderdownColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            this.fileTransfersBar1.BorderinnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            this.fileTransfersBar1.BordertopColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            this.fileTransfersBar1.FileSize = ((long)(0));
            this.fileTransfersBar1.Location = new System.Drawing.Point(5, 123);
            this.fileTransfersBar1.Name = "fileTransfersBar1";
            this.fileTransfersBar1.ProgressbarbottomColor = System.Drawing.Color.White;
            this.fileTransfersBar1.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(181)))), ((int)(((byte)(229)))));
            this.fileTransfersBar1.ProgressBarTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(115)))), ((int)(((byte)(239)))));
            this.fileTransfersBar1.Size = new System.Drawing.Size(80, 15);
            this.fileTransfersBar1.TabIndex = 8;
            this.fileTransfersBar1.Text = "fileTransfersBar1";
            this.fileTransfersBar1.TotalTransfersSize = ((long)(0));
            // 
            // pboxDelBlue
            // 
            this.pboxDelBlue.BackColor = System.Drawing.Color.Transparent;
            this.pboxDelBlue.Location = new System.Drawing.Point(81, 46);
            this.pboxDelBlue.Name = "pboxDelBlue";
            this.pboxDelBlue.Size = new System.Drawing.Size(12, 12);
            this.pboxDelBlue.TabIndex = 7;
            this.pboxDelBlue.TabStop = false;
            this.pboxDelBlue.Visible = false;
            // 
            // progressBarbookd
            // 
            this.progressBarbookd.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.progressBarbookd.Location = new System.Drawing.Point(6, 123);
            this.progressBarbookd.Name = "progressBarbookd";
            this.progressBarbookd.Size = new System.Drawing.Size(79, 15);
            this.progressBarbookd.Step = 1;
            this.progressBarbookd.TabIndex = 1;
            this.progressBarbookd.Value = 10;
            this.progressBarbookd.Visible = false;
            // 
            // pboxBookDDel
            // 
            this.pboxBookDDel.BackColor = System.Drawing.Color.Transparent;
            this.pboxBookDDel.Location = new System.Drawing.Point(90, 125);
            this.pboxBookDDel.Name = "pboxBookDDel";
            this.pboxBookDDel.Size = new System.Drawing.Size(12, 12);
            this.pboxBookDDel.TabIndex = 6;
            this.pboxBookDDel.TabStop = false;
            // 
            // lblbookDProcess
            // 
            this.lblbookDProcess.BackColor = System.Drawing.Color.Transparent;
            this.lblbookDProcess.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblbookDProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblbookDProcess.Location = new System.Drawing.Point(6, 99);
            this.lblbookDProcess.Name = "lblbookDProcess";
            this.lblbookDProcess.Size = new System.Drawing.Size(88, 20);
            this.lblbookDProcess.TabIndex = 0;
            this.lblbookDProcess.Text = "20%";
            this.lblbookDProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRefresh
            // 
            this.pnlRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlRefresh.Location = new System.Drawing.Point(82, 6);
            this.pnlRefresh.Name = "pnlRefresh";
            this.pnlRefresh.Size = new System.Drawing.Size(15, 34);
            this.pnlRefresh.TabIndex = 5;
            this.pnlRefresh.Click += new System.EventHandler(this.pnlRefresh_Click);
            // 
            // pbxShowcms
            // 
            this.pbxShowcms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxShowcms.BackColor = System.Drawing.Color.White;
            this.pbxShowcms.Location = new System.Drawing.Point(82, 6);
            this.pbxShowcms.Name = "pbxShowcms";
            this.pbxShowcms.Size = new System.Drawing.Size(17, 15);
            this.pbxShowcms.TabIndex = 2;
            this.pbxShowcms.TabStop = false;
            this.pbxShowcms.Visible = false;
            this.pbxShowcms.Click += new System.EventHandler(this.pbxShowcms_Click);
            this.pbxShowcms.MouseEnter += new System.EventHandler(this.pbxShowcms_MouseEnter);
            this.pbxShowcms.MouseLeave += new System.EventHandler(this.pbxShowcms_MouseLeave);
            // 
            // pbxBookimag
            // 
            this.pbxBookimag.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxBookimag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxBookimag.ContextMenuStrip = this.cmsBookOp;
            this.pbxBookimag.Location = new System.Drawing.Point(3, 3);
            this.pbxBookimag.Name = "pbxBookimag";
            this.pbxBookimag.Size = new System.Drawing.Size(99, 140);
            this.pbxBookimag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBookimag.TabIndex = 0;
            this.pbxBookimag.TabStop = false;
            this.pbxBookimag.SingleClick += new System.Action(this.pbxBookimag_MouseClick);
            this.pbxBookimag.DBClick += new System.Action(this.pbxBookimag_DoubleClick);
            this.pbxBookimag.Paint += new System.Windows.Forms.PaintEventHandler(this.pbxBookimag_Paint);
            this.pbxBookimag.MouseEnter += new System.EventHandler(this.pbxBookimag_MouseEnter);
            this.pbxBookimag.MouseLeave += new System.EventHandler(this.pbxBookimag_MouseLeave);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTitle.Location = new System.Drawing.Point(0, 126);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(105, 20);
            this.pnlTitle.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(103, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "无";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // UcShowBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pnlpbxBookimag);
            this.Controls.Add(this.pnlResouce);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "UcShowBook";
            this.Size = new System.Drawing.Size(105, 146);
            this.Load += new System.EventHandler(this.DorlaTo_Load);
            this.cmsBookOp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDelet)).EndInit();
            this.pnlpbxBookimag.ResumeLayout(false);
            this.pnldownpage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxDelBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBookDDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowcms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBookimag)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsBookOp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRead;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShowInf;
        private System.Windows.Forms.PictureBox pbxDelet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRefreshDownLoad;
        private System.Windows.Forms.ToolTip toolTippbx;
        private System.Windows.Forms.Panel pnlResouce;
        private System.Windows.Forms.PictureBox pbxShowcms;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMbook;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPreviewProject;
        private System.Windows.Forms.Panel pnlRefresh;
        private System.Windows.Forms.ToolStripMenuItem ReNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportToolStripMenuItem;
    }
}
