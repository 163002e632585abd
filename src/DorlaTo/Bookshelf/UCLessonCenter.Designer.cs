namespace DorlaTo.Bookshelf
{
    partial class UCLessonCenter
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
            this.components = new System.ComponentModel.Container();
            this.pnlbuttom = new System.Windows.Forms.Panel();
            this.pnlSpliter = new System.Windows.Forms.Panel();
            this.pnlSelectShow = new System.Windows.Forms.Panel();
            this.flpNavigat = new DorlaTo.Bookshelf.FixedBackgroundFlowLayoutPanel();
            this.pbxBookshelfnav = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlBookshelfnav = new System.Windows.Forms.Panel();
            this.lblTeachAss = new System.Windows.Forms.Label();
            this.lblMyBookMuti = new System.Windows.Forms.Label();
            this.lblMyBook = new System.Windows.Forms.Label();
            this.lblRecentRead = new System.Windows.Forms.Label();
            this.pbxStudynav = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlStudynav = new System.Windows.Forms.Panel();
            this.lblMyResource = new System.Windows.Forms.Label();
            this.lblMywwstudy = new System.Windows.Forms.Label();
            this.pbxHomeworknav = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlHomeworknav = new System.Windows.Forms.Panel();
            this.lblHomeworkNeeddo = new System.Windows.Forms.Label();
            this.lblHomework = new System.Windows.Forms.Label();
            this.lblHomeworkDone = new System.Windows.Forms.Label();
            this.pbxAsknav = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlAsknav = new System.Windows.Forms.Panel();
            this.lblMyAsk = new System.Windows.Forms.Label();
            this.lblMystore = new System.Windows.Forms.Label();
            this.lblMyAnswer = new System.Windows.Forms.Label();
            this.fixedBackgroundFlowLayoutPanel1 = new DorlaTo.Bookshelf.FixedBackgroundFlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pbxLocalBook = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlLocalBook = new System.Windows.Forms.Panel();
            this.lblMakeExcResource = new System.Windows.Forms.Label();
            this.lblImportLocalBook = new System.Windows.Forms.Label();
            this.pnlContenent = new DorlaTo.Bookshelf.FixedBackgroundPanel(this.components);
            this.pnlSelectShow.SuspendLayout();
            this.flpNavigat.SuspendLayout();
            this.pnlBookshelfnav.SuspendLayout();
            this.pnlStudynav.SuspendLayout();
            this.pnlHomeworknav.SuspendLayout();
            this.pnlAsknav.SuspendLayout();
            this.fixedBackgroundFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlLocalBook.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlbuttom
            // 
            this.pnlbuttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlbuttom.Location = new System.Drawing.Point(0, 705);
            this.pnlbuttom.Name = "pnlbuttom";
            this.pnlbuttom.Size = new System.Drawing.Size(1127, 1);
            this.pnlbuttom.TabIndex = 0;
            this.pnlbuttom.Visible = false;
            // 
            // pnlSpliter
            // 
            this.pnlSpliter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.pnlSpliter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSpliter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpliter.Location = new System.Drawing.Point(216, 0);
            this.pnlSpliter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSpliter.Name = "pnlSpliter";
            this.pnlSpliter.Size = new System.Drawing.Size(2, 705);
            this.pnlSpliter.TabIndex = 4;
            // 
            // pnlSelectShow
            // 
            this.pnlSelectShow.Controls.Add(this.flpNavigat);
            this.pnlSelectShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelectShow.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectShow.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelectShow.Name = "pnlSelectShow";
            this.pnlSelectShow.Size = new System.Drawing.Size(216, 705);
            this.pnlSelectShow.TabIndex = 2;
            // 
            // flpNavigat
            // 
            this.flpNavigat.BackColor = System.Drawing.Color.White;
            this.flpNavigat.Controls.Add(this.pbxBookshelfnav);
            this.flpNavigat.Controls.Add(this.pnlBookshelfnav);
            this.flpNavigat.Controls.Add(this.pbxStudynav);
            this.flpNavigat.Controls.Add(this.pnlStudynav);
            this.flpNavigat.Controls.Add(this.pbxHomeworknav);
            this.flpNavigat.Controls.Add(this.pnlHomeworknav);
            this.flpNavigat.Controls.Add(this.pbxAsknav);
            this.flpNavigat.Controls.Add(this.pnlAsknav);
            this.flpNavigat.Controls.Add(this.fixedBackgroundFlowLayoutPanel1);
            this.flpNavigat.Controls.Add(this.pbxLocalBook);
            this.flpNavigat.Controls.Add(this.pnlLocalBook);
            this.flpNavigat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNavigat.DrawLineImage = null;
            this.flpNavigat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpNavigat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(163)))));
            this.flpNavigat.Location = new System.Drawing.Point(0, 0);
            this.flpNavigat.LogonImage = null;
            this.flpNavigat.Name = "flpNavigat";
            this.flpNavigat.Size = new System.Drawing.Size(216, 705);
            this.flpNavigat.TabIndex = 5;
            // 
            // pbxBookshelfnav
            // 
            this.pbxBookshelfnav.BackColor = System.Drawing.Color.Transparent;
            this.pbxBookshelfnav.DownBackColor = System.Drawing.Color.White;
            this.pbxBookshelfnav.DownFontColor = System.Drawing.Color.Black;
            this.pbxBookshelfnav.DownImage = null;
            this.pbxBookshelfnav.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxBookshelfnav.FlatAppearance.BorderSize = 0;
            this.pbxBookshelfnav.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxBookshelfnav.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxBookshelfnav.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxBookshelfnav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxBookshelfnav.ForeColor = System.Drawing.Color.Black;
            this.pbxBookshelfnav.HandleEvent = true;
            this.pbxBookshelfnav.HoverFontColor = System.Drawing.Color.Black;
            this.pbxBookshelfnav.HoverImage = null;
            this.pbxBookshelfnav.IsDefault1 = false;
            this.pbxBookshelfnav.Location = new System.Drawing.Point(21, 58);
            this.pbxBookshelfnav.Margin = new System.Windows.Forms.Padding(21, 58, 3, 3);
            this.pbxBookshelfnav.Mode = false;
            this.pbxBookshelfnav.Name = "pbxBookshelfnav";
            this.pbxBookshelfnav.NormalBackColor = System.Drawing.Color.White;
            this.pbxBookshelfnav.NormalFontColor = System.Drawing.Color.Black;
            this.pbxBookshelfnav.NormalImage = null;
            this.pbxBookshelfnav.Selected = false;
            this.pbxBookshelfnav.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxBookshelfnav.SelectedImage = null;
            this.pbxBookshelfnav.Size = new System.Drawing.Size(168, 43);
            this.pbxBookshelfnav.TabIndex = 0;
            this.pbxBookshelfnav.TabStop = false;
            this.pbxBookshelfnav.UseVisualStyleBackColor = false;
            this.pbxBookshelfnav.Click += new System.EventHandler(this.pbxStudynav_Click);
            // 
            // pnlBookshelfnav
            // 
            this.pnlBookshelfnav.BackColor = System.Drawing.Color.Transparent;
            this.pnlBookshelfnav.Controls.Add(this.lblTeachAss);
            this.pnlBookshelfnav.Controls.Add(this.lblMyBookMuti);
            this.pnlBookshelfnav.Controls.Add(this.lblMyBook);
            this.pnlBookshelfnav.Controls.Add(this.lblRecentRead);
            this.pnlBookshelfnav.ForeColor = System.Drawing.Color.Black;
            this.pnlBookshelfnav.Location = new System.Drawing.Point(45, 107);
            this.pnlBookshelfnav.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.pnlBookshelfnav.Name = "pnlBookshelfnav";
            this.pnlBookshelfnav.Size = new System.Drawing.Size(128, 56);
            this.pnlBookshelfnav.TabIndex = 1;
            // 
            // lblTeachAss
            // 
            this.lblTeachAss.AutoSize = true;
            this.lblTeachAss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTeachAss.ForeColor = System.Drawing.Color.Black;
            this.lblTeachAss.Location = new System.Drawing.Point(28, 33);
            this.lblTeachAss.Name = "lblTeachAss";
            this.lblTeachAss.Size = new System.Drawing.Size(63, 14);
            this.lblTeachAss.TabIndex = 7;
            this.lblTeachAss.Text = "电子教辅";
            this.lblTeachAss.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblMyBookMuti
            // 
            this.lblMyBookMuti.AutoSize = true;
            this.lblMyBookMuti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyBookMuti.ForeColor = System.Drawing.Color.Black;
            this.lblMyBookMuti.Location = new System.Drawing.Point(33, 33);
            this.lblMyBookMuti.Name = "lblMyBookMuti";
            this.lblMyBookMuti.Size = new System.Drawing.Size(63, 14);
            this.lblMyBookMuti.TabIndex = 8;
            this.lblMyBookMuti.Text = "多媒体书";
            this.lblMyBookMuti.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblMyBook
            // 
            this.lblMyBook.AutoSize = true;
            this.lblMyBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyBook.ForeColor = System.Drawing.Color.Black;
            this.lblMyBook.Location = new System.Drawing.Point(28, 8);
            this.lblMyBook.Name = "lblMyBook";
            this.lblMyBook.Size = new System.Drawing.Size(63, 14);
            this.lblMyBook.TabIndex = 3;
            this.lblMyBook.Text = "我的课本";
            this.lblMyBook.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblRecentRead
            // 
            this.lblRecentRead.AutoSize = true;
            this.lblRecentRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecentRead.Location = new System.Drawing.Point(28, 59);
            this.lblRecentRead.Name = "lblRecentRead";
            this.lblRecentRead.Size = new System.Drawing.Size(63, 14);
            this.lblRecentRead.TabIndex = 2;
            this.lblRecentRead.Text = "最近阅读";
            this.lblRecentRead.Visible = false;
            this.lblRecentRead.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // pbxStudynav
            // 
            this.pbxStudynav.BackColor = System.Drawing.Color.Transparent;
            this.pbxStudynav.DownBackColor = System.Drawing.Color.White;
            this.pbxStudynav.DownFontColor = System.Drawing.Color.Black;
            this.pbxStudynav.DownImage = null;
            this.pbxStudynav.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxStudynav.FlatAppearance.BorderSize = 0;
            this.pbxStudynav.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxStudynav.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxStudynav.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxStudynav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxStudynav.ForeColor = System.Drawing.Color.Black;
            this.pbxStudynav.HandleEvent = true;
            this.pbxStudynav.HoverFontColor = System.Drawing.Color.Black;
            this.pbxStudynav.HoverImage = null;
            this.pbxStudynav.IsDefault1 = false;
            this.pbxStudynav.Location = new System.Drawing.Point(21, 169);
            this.pbxStudynav.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pbxStudynav.Mode = false;
            this.pbxStudynav.Name = "pbxStudynav";
            this.pbxStudynav.NormalBackColor = System.Drawing.Color.White;
            this.pbxStudynav.NormalFontColor = System.Drawing.Color.Black;
            this.pbxStudynav.NormalImage = null;
            this.pbxStudynav.Selected = false;
            this.pbxStudynav.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxStudynav.SelectedImage = null;
            this.pbxStudynav.Size = new System.Drawing.Size(168, 43);
            this.pbxStudynav.TabIndex = 6;
            this.pbxStudynav.TabStop = false;
            this.pbxStudynav.UseVisualStyleBackColor = false;
            this.pbxStudynav.Click += new System.EventHandler(this.pbxStudynav_Click);
            // 
            // pnlStudynav
            // 
            this.pnlStudynav.BackColor = System.Drawing.Color.Transparent;
            this.pnlStudynav.Controls.Add(this.lblMyResource);
            this.pnlStudynav.Controls.Add(this.lblMywwstudy);
            this.pnlStudynav.ForeColor = System.Drawing.Color.Black;
            this.pnlStudynav.Location = new System.Drawing.Point(45, 218);
            this.pnlStudynav.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.pnlStudynav.Name = "pnlStudynav";
            this.pnlStudynav.Size = new System.Drawing.Size(128, 34);
            this.pnlStudynav.TabIndex = 7;
            // 
            // lblMyResource
            // 
            this.lblMyResource.AutoSize = true;
            this.lblMyResource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyResource.ForeColor = System.Drawing.Color.Black;
            this.lblMyResource.Location = new System.Drawing.Point(28, 7);
            this.lblMyResource.Name = "lblMyResource";
            this.lblMyResource.Size = new System.Drawing.Size(63, 14);
            this.lblMyResource.TabIndex = 1;
            this.lblMyResource.Text = "视频课堂";
            this.lblMyResource.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblMywwstudy
            // 
            this.lblMywwstudy.AutoSize = true;
            this.lblMywwstudy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMywwstudy.Location = new System.Drawing.Point(36, 7);
            this.lblMywwstudy.Name = "lblMywwstudy";
            this.lblMywwstudy.Size = new System.Drawing.Size(49, 14);
            this.lblMywwstudy.TabIndex = 6;
            this.lblMywwstudy.Text = "周周练";
            // 
            // pbxHomeworknav
            // 
            this.pbxHomeworknav.BackColor = System.Drawing.Color.Transparent;
            this.pbxHomeworknav.DownBackColor = System.Drawing.Color.White;
            this.pbxHomeworknav.DownFontColor = System.Drawing.Color.Black;
            this.pbxHomeworknav.DownImage = null;
            this.pbxHomeworknav.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxHomeworknav.FlatAppearance.BorderSize = 0;
            this.pbxHomeworknav.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxHomeworknav.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxHomeworknav.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxHomeworknav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxHomeworknav.ForeColor = System.Drawing.Color.Black;
            this.pbxHomeworknav.HandleEvent = true;
            this.pbxHomeworknav.HoverFontColor = System.Drawing.Color.Black;
            this.pbxHomeworknav.HoverImage = null;
            this.pbxHomeworknav.IsDefault1 = false;
            this.pbxHomeworknav.Location = new System.Drawing.Point(21, 258);
            this.pbxHomeworknav.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pbxHomeworknav.Mode = false;
            this.pbxHomeworknav.Name = "pbxHomeworknav";
            this.pbxHomeworknav.NormalBackColor = System.Drawing.Color.White;
            this.pbxHomeworknav.NormalFontColor = System.Drawing.Color.Black;
            this.pbxHomeworknav.NormalImage = null;
            this.pbxHomeworknav.Selected = false;
            this.pbxHomeworknav.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxHomeworknav.SelectedImage = null;
            this.pbxHomeworknav.Size = new System.Drawing.Size(168, 43);
            this.pbxHomeworknav.TabIndex = 2;
            this.pbxHomeworknav.TabStop = false;
            this.pbxHomeworknav.UseVisualStyleBackColor = false;
            this.pbxHomeworknav.Visible = false;
            this.pbxHomeworknav.Click += new System.EventHandler(this.pbxStudynav_Click);
            // 
            // pnlHomeworknav
            // 
            this.pnlHomeworknav.BackColor = System.Drawing.Color.Transparent;
            this.pnlHomeworknav.Controls.Add(this.lblHomeworkNeeddo);
            this.pnlHomeworknav.Controls.Add(this.lblHomework);
            this.pnlHomeworknav.Controls.Add(this.lblHomeworkDone);
            this.pnlHomeworknav.ForeColor = System.Drawing.Color.Black;
            this.pnlHomeworknav.Location = new System.Drawing.Point(45, 307);
            this.pnlHomeworknav.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.pnlHomeworknav.Name = "pnlHomeworknav";
            this.pnlHomeworknav.Size = new System.Drawing.Size(128, 85);
            this.pnlHomeworknav.TabIndex = 3;
            this.pnlHomeworknav.Visible = false;
            // 
            // lblHomeworkNeeddo
            // 
            this.lblHomeworkNeeddo.AutoSize = true;
            this.lblHomeworkNeeddo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomeworkNeeddo.ForeColor = System.Drawing.Color.Black;
            this.lblHomeworkNeeddo.Location = new System.Drawing.Point(28, 8);
            this.lblHomeworkNeeddo.Name = "lblHomeworkNeeddo";
            this.lblHomeworkNeeddo.Size = new System.Drawing.Size(77, 14);
            this.lblHomeworkNeeddo.TabIndex = 6;
            this.lblHomeworkNeeddo.Text = "待完成作业";
            this.lblHomeworkNeeddo.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblHomework
            // 
            this.lblHomework.AutoSize = true;
            this.lblHomework.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomework.ForeColor = System.Drawing.Color.Black;
            this.lblHomework.Location = new System.Drawing.Point(28, 59);
            this.lblHomework.Name = "lblHomework";
            this.lblHomework.Size = new System.Drawing.Size(63, 14);
            this.lblHomework.TabIndex = 5;
            this.lblHomework.Text = "作业统计";
            this.lblHomework.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // lblHomeworkDone
            // 
            this.lblHomeworkDone.AutoSize = true;
            this.lblHomeworkDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHomeworkDone.ForeColor = System.Drawing.Color.Black;
            this.lblHomeworkDone.Location = new System.Drawing.Point(28, 33);
            this.lblHomeworkDone.Name = "lblHomeworkDone";
            this.lblHomeworkDone.Size = new System.Drawing.Size(77, 14);
            this.lblHomeworkDone.TabIndex = 4;
            this.lblHomeworkDone.Text = "已完成作业";
            this.lblHomeworkDone.Click += new System.EventHandler(this.lblMywwstudy_Click);
            // 
            // pbxAsknav
            // 
            this.pbxAsknav.BackColor = System.Drawing.Color.Transparent;
            this.pbxAsknav.DownBackColor = System.Drawing.Color.White;
            this.pbxAsknav.DownFontColor = System.Drawing.Color.Black;
            this.pbxAsknav.DownImage = null;
            this.pbxAsknav.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxAsknav.FlatAppearance.BorderSize = 0;
            this.pbxAsknav.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.pbxAsknav.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pbxAsknav.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pbxAsknav.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxAsknav.ForeColor = System.Drawing.Color.Black;
            this.pbxAsknav.HandleEvent = true;
            this.pbxAsknav.HoverFontColor = System.Drawing.Color.Black;
            this.pbxAsknav.HoverImage = null;
            this.pbxAsknav.IsDefault1 = false;
            this.pbxAsknav.Location = new System.Drawing.Point(21, 398);
            this.pbxAsknav.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pbxAsknav.Mode = false;
            this.pbxAsknav.Name = "pbxAsknav";
            this.pbxAsknav.NormalBackColor = System.Drawing.Color.White;
            this.pbxAsknav.NormalFontColor = System.Drawing.Color.Black;
            this.pbxAsknav.NormalImage = null;
            this.pbxAsknav.Selected = false;
            this.pbxAsknav.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxAsknav.SelectedImage = null;
            this.pbxAsknav.Size = new System.Drawing.Size(168, 43);
            this.pbxAsknav.TabIndex = 4;
            this.pbxAsknav.TabStop = false;
            this.pbxAsknav.UseVisualStyleBackColor = false;
            this.pbxAsknav.Click += new System.EventHandler(this.pbxStudynav_Click);
            // 
            // pnlAsknav
            // 
            this.pnlAsknav.Controls.Add(this.lblMyAsk);
            this.pnlAsknav.Controls.Add(this.lblMystore);
            this.pnlAsknav.Controls.Add(this.lblMyAnswer);
            this.pnlAsknav.Location = new System.Drawing.Point(45, 447);
            this.pnlAsknav.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.pnlAsknav.Name = "pnlAsknav";
            this.pnlAsknav.Size = new System.Drawing.Size(128, 83);
            this.pnlAsknav.TabIndex = 5;
            this.pnlAsknav.Visible = false;
            // 
            // lblMyAsk
            // 
            this.lblMyAsk.AutoSize = true;
            this.lblMyAsk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyAsk.Location = new System.Drawing.Point(28, 5);
            this.lblMyAsk.Name = "lblMyAsk";
            this.lblMyAsk.Size = new System.Drawing.Size(63, 14);
            this.lblMyAsk.TabIndex = 6;
            this.lblMyAsk.Text = "我的提问";
            // 
            // lblMystore
            // 
            this.lblMystore.AutoSize = true;
            this.lblMystore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMystore.Location = new System.Drawing.Point(28, 56);
            this.lblMystore.Name = "lblMystore";
            this.lblMystore.Size = new System.Drawing.Size(63, 14);
            this.lblMystore.TabIndex = 5;
            this.lblMystore.Text = "我的收藏";
            // 
            // lblMyAnswer
            // 
            this.lblMyAnswer.AutoSize = true;
            this.lblMyAnswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMyAnswer.Location = new System.Drawing.Point(28, 30);
            this.lblMyAnswer.Name = "lblMyAnswer";
            this.lblMyAnswer.Size = new System.Drawing.Size(63, 14);
            this.lblMyAnswer.TabIndex = 4;
            this.lblMyAnswer.Text = "我的回答";
            // 
            // fixedBackgroundFlowLayoutPanel1
            // 
            this.fixedBackgroundFlowLayoutPanel1.AutoScroll = true;
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.panel5);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.panel3);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.pictureBox4);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.panel4);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.fixedBackgroundFlowLayoutPanel1.Controls.Add(this.panel2);
            this.fixedBackgroundFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fixedBackgroundFlowLayoutPanel1.DrawLineImage = null;
            this.fixedBackgroundFlowLayoutPanel1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fixedBackgroundFlowLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(163)))));
            this.fixedBackgroundFlowLayoutPanel1.Location = new System.Drawing.Point(3, 536);
            this.fixedBackgroundFlowLayoutPanel1.LogonImage = null;
            this.fixedBackgroundFlowLayoutPanel1.Name = "fixedBackgroundFlowLayoutPanel1";
            this.fixedBackgroundFlowLayoutPanel1.Size = new System.Drawing.Size(216, 0);
            this.fixedBackgroundFlowLayoutPanel1.TabIndex = 8;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(21, 58);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(21, 58, 3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(168, 43);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Location = new System.Drawing.Point(45, 107);
            this.panel5.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(128, 83);
            this.panel5.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(5, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "我的课本（0）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Location = new System.Drawing.Point(5, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "最近阅读（0）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(5, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "学习资料（0）";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(21, 196);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(168, 43);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(45, 245);
            this.panel3.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(128, 117);
            this.panel3.TabIndex = 3;
            this.panel3.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(21, 368);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(168, 43);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Location = new System.Drawing.Point(45, 417);
            this.panel4.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(128, 83);
            this.panel4.TabIndex = 5;
            this.panel4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Location = new System.Drawing.Point(5, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "我的提问（0）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Location = new System.Drawing.Point(5, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "我的收藏（0）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Location = new System.Drawing.Point(5, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "我的回答（0）";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(21, 506);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(168, 43);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(45, 555);
            this.panel2.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 31);
            this.panel2.TabIndex = 7;
            this.panel2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "周周练（0）";
            // 
            // pbxLocalBook
            // 
            this.pbxLocalBook.DownBackColor = System.Drawing.Color.White;
            this.pbxLocalBook.DownFontColor = System.Drawing.Color.Black;
            this.pbxLocalBook.DownImage = null;
            this.pbxLocalBook.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.pbxLocalBook.FlatAppearance.BorderSize = 0;
            this.pbxLocalBook.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.pbxLocalBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.pbxLocalBook.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.pbxLocalBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pbxLocalBook.ForeColor = System.Drawing.Color.Black;
            this.pbxLocalBook.HandleEvent = true;
            this.pbxLocalBook.HoverFontColor = System.Drawing.Color.Black;
            this.pbxLocalBook.HoverImage = null;
            this.pbxLocalBook.IsDefault1 = false;
            this.pbxLocalBook.Location = new System.Drawing.Point(21, 542);
            this.pbxLocalBook.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
            this.pbxLocalBook.Mode = false;
            this.pbxLocalBook.Name = "pbxLocalBook";
            this.pbxLocalBook.NormalBackColor = System.Drawing.Color.White;
            this.pbxLocalBook.NormalFontColor = System.Drawing.Color.Black;
            this.pbxLocalBook.NormalImage = null;
            this.pbxLocalBook.Selected = false;
            this.pbxLocalBook.SelectedFontColor = System.Drawing.Color.Black;
            this.pbxLocalBook.SelectedImage = null;
            this.pbxLocalBook.Size = new System.Drawing.Size(168, 43);
            this.pbxLocalBook.TabIndex = 9;
            this.pbxLocalBook.TabStop = false;
            this.pbxLocalBook.Visible = false;
            // 
            // pnlLocalBook
            // 
            this.pnlLocalBook.BackColor = System.Drawing.Color.Transparent;
            this.pnlLocalBook.Controls.Add(this.lblMakeExcResource);
            this.pnlLocalBook.Controls.Add(this.lblImportLocalBook);
            this.pnlLocalBook.Location = new System.Drawing.Point(45, 591);
            this.pnlLocalBook.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.pnlLocalBook.Name = "pnlLocalBook";
            this.pnlLocalBook.Size = new System.Drawing.Size(163, 117);
            this.pnlLocalBook.TabIndex = 8;
            this.pnlLocalBook.Visible = false;
            // 
            // lblMakeExcResource
            // 
            this.lblMakeExcResource.AutoSize = true;
            this.lblMakeExcResource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMakeExcResource.Location = new System.Drawing.Point(8, 40);
            this.lblMakeExcResource.Name = "lblMakeExcResource";
            this.lblMakeExcResource.Size = new System.Drawing.Size(91, 14);
            this.lblMakeExcResource.TabIndex = 8;
            this.lblMakeExcResource.Text = "制作精品资源";
            // 
            // lblImportLocalBook
            // 
            this.lblImportLocalBook.AutoSize = true;
            this.lblImportLocalBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportLocalBook.Location = new System.Drawing.Point(8, 6);
            this.lblImportLocalBook.Name = "lblImportLocalBook";
            this.lblImportLocalBook.Size = new System.Drawing.Size(91, 14);
            this.lblImportLocalBook.TabIndex = 6;
            this.lblImportLocalBook.Text = "导入本地书籍";
            // 
            // pnlContenent
            // 
            this.pnlContenent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenent.Location = new System.Drawing.Point(218, 0);
            this.pnlContenent.LogonImage = null;
            this.pnlContenent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContenent.Name = "pnlContenent";
            this.pnlContenent.Size = new System.Drawing.Size(909, 705);
            this.pnlContenent.TabIndex = 3;
            // 
            // UCLessonCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlContenent);
            this.Controls.Add(this.pnlSpliter);
            this.Controls.Add(this.pnlSelectShow);
            this.Controls.Add(this.pnlbuttom);
            this.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCLessonCenter";
            this.Size = new System.Drawing.Size(1127, 706);
            this.pnlSelectShow.ResumeLayout(false);
            this.flpNavigat.ResumeLayout(false);
            this.pnlBookshelfnav.ResumeLayout(false);
            this.pnlBookshelfnav.PerformLayout();
            this.pnlStudynav.ResumeLayout(false);
            this.pnlStudynav.PerformLayout();
            this.pnlHomeworknav.ResumeLayout(false);
            this.pnlHomeworknav.PerformLayout();
            this.pnlAsknav.ResumeLayout(false);
            this.pnlAsknav.PerformLayout();
            this.fixedBackgroundFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlLocalBook.ResumeLayout(false);
            this.pnlLocalBook.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlbuttom;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxAsknav;
        private System.Windows.Forms.Panel pnlAsknav;
        private System.Windows.Forms.Label lblMyAsk;
        private System.Windows.Forms.Label lblMystore;
        private System.Windows.Forms.Label lblMyAnswer;
        private System.Windows.Forms.Panel panel3;
        private FixedBackgroundPanel pnlContenent;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxStudynav;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxBookshelfnav;
        private System.Windows.Forms.Label lblMakeExcResource;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlBookshelfnav;
        private System.Windows.Forms.Label lblMyBook;
        private System.Windows.Forms.Label lblRecentRead;
        private System.Windows.Forms.Label lblMyResource;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxHomeworknav;
        private System.Windows.Forms.Panel pnlHomeworknav;
        private System.Windows.Forms.Label lblHomeworkNeeddo;
        private System.Windows.Forms.Label lblHomework;
        private System.Windows.Forms.Label lblHomeworkDone;
        private System.Windows.Forms.PictureBox pictureBox2;
        private FixedBackgroundFlowLayoutPanel fixedBackgroundFlowLayoutPanel1;
        private FixedBackgroundFlowLayoutPanel flpNavigat;
        private System.Windows.Forms.Panel pnlStudynav;
        private System.Windows.Forms.Label lblMywwstudy;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx pbxLocalBook;
        private System.Windows.Forms.Panel pnlLocalBook;
        private System.Windows.Forms.Label lblImportLocalBook;
        private System.Windows.Forms.Panel pnlSpliter;
        private System.Windows.Forms.Panel pnlSelectShow;
        private System.Windows.Forms.Label lblMyBookMuti;
        private System.Windows.Forms.Label lblTeachAss;
    }
}
