namespace ExquisiteSketchpad
{
    partial class MainFrom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrom));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbPhase = new System.Windows.Forms.ComboBox();
            this.cmbModule = new System.Windows.Forms.ComboBox();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.queryBtn = new System.Windows.Forms.Button();
            this.recommendList = new System.Windows.Forms.Panel();
            this.flpFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.pagePnl = new System.Windows.Forms.Panel();
            this.pnlRecommend = new System.Windows.Forms.Panel();
            this.btnMyDrawingBoard = new System.Windows.Forms.PictureBox();
            this.btnRecommend = new System.Windows.Forms.PictureBox();
            this.pnlMyDrawingBoard = new System.Windows.Forms.Panel();
            this.myList = new System.Windows.Forms.Panel();
            this.flpMyFiles = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.myTxtQuery = new System.Windows.Forms.TextBox();
            this.myQueryBtn = new System.Windows.Forms.Button();
            this.addBtn = new ExquisiteSketchpad.Controls.PictureButton();
            this.maxBtn = new ExquisiteSketchpad.Controls.PictureButton();
            this.closeBtn = new ExquisiteSketchpad.Controls.PictureButton();
            this.minBtn = new ExquisiteSketchpad.Controls.PictureButton();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.recommendList.SuspendLayout();
            this.pnlRecommend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMyDrawingBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecommend)).BeginInit();
            this.pnlMyDrawingBoard.SuspendLayout();
            this.myList.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(2, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(785, 41);
            this.panel1.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.flowLayoutPanel1.Controls.Add(this.cmbPhase);
            this.flowLayoutPanel1.Controls.Add(this.cmbModule);
            this.flowLayoutPanel1.Controls.Add(this.txtQuery);
            this.flowLayoutPanel1.Controls.Add(this.queryBtn);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(785, 41);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cmbPhase
            // 
            this.cmbPhase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPhase.BackColor = System.Drawing.Color.White;
            this.cmbPhase.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPhase.FormattingEnabled = true;
            this.cmbPhase.Items.AddRange(new object[] {
            "小学",
            "初中"});
            this.cmbPhase.Location = new System.Drawing.Point(50, 9);
            this.cmbPhase.Margin = new System.Windows.Forms.Padding(50, 9, 10, 9);
            this.cmbPhase.Name = "cmbPhase";
            this.cmbPhase.Size = new System.Drawing.Size(86, 24);
            this.cmbPhase.TabIndex = 0;
            this.cmbPhase.SelectedIndexChanged += new System.EventHandler(this.cmbPhase_SelectedIndexChanged);
            // 
            // cmbModule
            // 
            this.cmbModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbModule.BackColor = System.Drawing.Color.White;
            this.cmbModule.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbModule.FormattingEnabled = true;
            this.cmbModule.Location = new System.Drawing.Point(156, 9);
            this.cmbModule.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.cmbModule.Name = "cmbModule";
            this.cmbModule.Size = new System.Drawing.Size(166, 24);
            this.cmbModule.TabIndex = 1;
            this.cmbModule.SelectedIndexChanged += new System.EventHandler(this.cmbModule_SelectedIndexChanged);
            // 
            // txtQuery
            // 
            this.txtQuery.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQuery.Location = new System.Drawing.Point(342, 9);
            this.txtQuery.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(321, 24);
            this.txtQuery.TabIndex = 2;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            this.txtQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            // 
            // queryBtn
            // 
            this.queryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.queryBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.queryBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.queryBtn.ForeColor = System.Drawing.Color.White;
            this.queryBtn.Location = new System.Drawing.Point(673, 9);
            this.queryBtn.Margin = new System.Windows.Forms.Padding(0, 9, 10, 9);
            this.queryBtn.Name = "queryBtn";
            this.queryBtn.Size = new System.Drawing.Size(70, 25);
            this.queryBtn.TabIndex = 3;
            this.queryBtn.Text = "查询";
            this.queryBtn.UseVisualStyleBackColor = false;
            this.queryBtn.Click += new System.EventHandler(this.queryBtn_Click);
            // 
            // recommendList
            // 
            this.recommendList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recommendList.Controls.Add(this.flpFiles);
            this.recommendList.Location = new System.Drawing.Point(2, 48);
            this.recommendList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.recommendList.Name = "recommendList";
            this.recommendList.Size = new System.Drawing.Size(785, 398);
            this.recommendList.TabIndex = 4;
            // 
            // flpFiles
            // 
            this.flpFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFiles.Location = new System.Drawing.Point(0, 0);
            this.flpFiles.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flpFiles.Name = "flpFiles";
            this.flpFiles.Size = new System.Drawing.Size(785, 398);
            this.flpFiles.TabIndex = 4;
            // 
            // pagePnl
            // 
            this.pagePnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pagePnl.Location = new System.Drawing.Point(74, 577);
            this.pagePnl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pagePnl.Name = "pagePnl";
            this.pagePnl.Size = new System.Drawing.Size(791, 40);
            this.pagePnl.TabIndex = 8;
            // 
            // pnlRecommend
            // 
            this.pnlRecommend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRecommend.Controls.Add(this.panel1);
            this.pnlRecommend.Controls.Add(this.recommendList);
            this.pnlRecommend.Location = new System.Drawing.Point(74, 129);
            this.pnlRecommend.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlRecommend.Name = "pnlRecommend";
            this.pnlRecommend.Size = new System.Drawing.Size(791, 448);
            this.pnlRecommend.TabIndex = 9;
            // 
            // btnMyDrawingBoard
            // 
            this.btnMyDrawingBoard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMyDrawingBoard.Image = global::ExquisiteSketchpad.Properties.Resources.drawingboard_normal;
            this.btnMyDrawingBoard.Location = new System.Drawing.Point(463, 81);
            this.btnMyDrawingBoard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnMyDrawingBoard.Name = "btnMyDrawingBoard";
            this.btnMyDrawingBoard.Size = new System.Drawing.Size(190, 40);
            this.btnMyDrawingBoard.TabIndex = 13;
            this.btnMyDrawingBoard.TabStop = false;
            this.btnMyDrawingBoard.Click += new System.EventHandler(this.btnMyDrawingBoard_Click);
            // 
            // btnRecommend
            // 
            this.btnRecommend.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRecommend.Image = global::ExquisiteSketchpad.Properties.Resources.recommend_selected;
            this.btnRecommend.Location = new System.Drawing.Point(274, 81);
            this.btnRecommend.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnRecommend.Name = "btnRecommend";
            this.btnRecommend.Size = new System.Drawing.Size(190, 40);
            this.btnRecommend.TabIndex = 12;
            this.btnRecommend.TabStop = false;
            this.btnRecommend.Click += new System.EventHandler(this.btnRecommend_Click);
            // 
            // pnlMyDrawingBoard
            // 
            this.pnlMyDrawingBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMyDrawingBoard.Controls.Add(this.myList);
            this.pnlMyDrawingBoard.Controls.Add(this.panel3);
            this.pnlMyDrawingBoard.Location = new System.Drawing.Point(74, 129);
            this.pnlMyDrawingBoard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlMyDrawingBoard.Name = "pnlMyDrawingBoard";
            this.pnlMyDrawingBoard.Size = new System.Drawing.Size(791, 448);
            this.pnlMyDrawingBoard.TabIndex = 14;
            // 
            // myList
            // 
            this.myList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myList.Controls.Add(this.flpMyFiles);
            this.myList.Location = new System.Drawing.Point(2, 49);
            this.myList.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.myList.Name = "myList";
            this.myList.Size = new System.Drawing.Size(785, 398);
            this.myList.TabIndex = 5;
            // 
            // flpMyFiles
            // 
            this.flpMyFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMyFiles.Location = new System.Drawing.Point(0, 0);
            this.flpMyFiles.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flpMyFiles.Name = "flpMyFiles";
            this.flpMyFiles.Size = new System.Drawing.Size(785, 398);
            this.flpMyFiles.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.flowLayoutPanel2);
            this.panel3.Location = new System.Drawing.Point(2, 3);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(785, 41);
            this.panel3.TabIndex = 4;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.dateStart);
            this.flowLayoutPanel2.Controls.Add(this.lblTo);
            this.flowLayoutPanel2.Controls.Add(this.dateEnd);
            this.flowLayoutPanel2.Controls.Add(this.myTxtQuery);
            this.flowLayoutPanel2.Controls.Add(this.myQueryBtn);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(785, 41);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // dateStart
            // 
            this.dateStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateStart.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateStart.Location = new System.Drawing.Point(50, 9);
            this.dateStart.Margin = new System.Windows.Forms.Padding(50, 9, 10, 9);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(126, 23);
            this.dateStart.TabIndex = 4;
            this.dateStart.Value = new System.DateTime(2015, 11, 30, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTo.Location = new System.Drawing.Point(186, 15);
            this.lblTo.Margin = new System.Windows.Forms.Padding(0, 15, 0, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 14);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "至";
            // 
            // dateEnd
            // 
            this.dateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEnd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateEnd.Location = new System.Drawing.Point(217, 9);
            this.dateEnd.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(123, 23);
            this.dateEnd.TabIndex = 5;
            // 
            // myTxtQuery
            // 
            this.myTxtQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myTxtQuery.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myTxtQuery.Location = new System.Drawing.Point(360, 9);
            this.myTxtQuery.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.myTxtQuery.Name = "myTxtQuery";
            this.myTxtQuery.Size = new System.Drawing.Size(303, 24);
            this.myTxtQuery.TabIndex = 2;
            this.myTxtQuery.TextChanged += new System.EventHandler(this.myTxtQuery_TextChanged);
            // 
            // myQueryBtn
            // 
            this.myQueryBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myQueryBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.myQueryBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myQueryBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myQueryBtn.Font = new System.Drawing.Font("宋体", 9F);
            this.myQueryBtn.ForeColor = System.Drawing.Color.White;
            this.myQueryBtn.Location = new System.Drawing.Point(673, 9);
            this.myQueryBtn.Margin = new System.Windows.Forms.Padding(0, 9, 10, 9);
            this.myQueryBtn.Name = "myQueryBtn";
            this.myQueryBtn.Size = new System.Drawing.Size(70, 25);
            this.myQueryBtn.TabIndex = 3;
            this.myQueryBtn.Text = "查询";
            this.myQueryBtn.UseVisualStyleBackColor = false;
            this.myQueryBtn.Click += new System.EventHandler(this.myQueryBtn_Click);
            // 
            // addBtn
            // 
            this.addBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.addBtn.DisenabledImage = null;
            this.addBtn.DownImage = null;
            this.addBtn.HoverImage = null;
            this.addBtn.Location = new System.Drawing.Point(740, 44);
            this.addBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.addBtn.Mode = false;
            this.addBtn.Name = "addBtn";
            this.addBtn.NormalImage = null;
            this.addBtn.Selected = false;
            this.addBtn.SelectedImage = null;
            this.addBtn.Size = new System.Drawing.Size(98, 36);
            this.addBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.addBtn.TabIndex = 5;
            this.addBtn.TabStop = false;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // maxBtn
            // 
            this.maxBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maxBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(66)))), ((int)(((byte)(70)))));
            this.maxBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.maxBtn.DisenabledImage = null;
            this.maxBtn.DownImage = null;
            this.maxBtn.HoverImage = null;
            this.maxBtn.Location = new System.Drawing.Point(871, 0);
            this.maxBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.maxBtn.Mode = false;
            this.maxBtn.Name = "maxBtn";
            this.maxBtn.NormalImage = null;
            this.maxBtn.Selected = false;
            this.maxBtn.SelectedImage = null;
            this.maxBtn.Size = new System.Drawing.Size(28, 28);
            this.maxBtn.TabIndex = 2;
            this.maxBtn.TabStop = false;
            this.maxBtn.Click += new System.EventHandler(this.maxBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(66)))), ((int)(((byte)(70)))));
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closeBtn.DisenabledImage = null;
            this.closeBtn.DownImage = null;
            this.closeBtn.HoverImage = null;
            this.closeBtn.Location = new System.Drawing.Point(899, 0);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.closeBtn.Mode = false;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImage = null;
            this.closeBtn.Selected = false;
            this.closeBtn.SelectedImage = null;
            this.closeBtn.Size = new System.Drawing.Size(28, 28);
            this.closeBtn.TabIndex = 1;
            this.closeBtn.TabStop = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // minBtn
            // 
            this.minBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(66)))), ((int)(((byte)(70)))));
            this.minBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.minBtn.DisenabledImage = null;
            this.minBtn.DownImage = null;
            this.minBtn.HoverImage = null;
            this.minBtn.Location = new System.Drawing.Point(843, 0);
            this.minBtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.minBtn.Mode = false;
            this.minBtn.Name = "minBtn";
            this.minBtn.NormalImage = null;
            this.minBtn.Selected = false;
            this.minBtn.SelectedImage = null;
            this.minBtn.Size = new System.Drawing.Size(28, 28);
            this.minBtn.TabIndex = 0;
            this.minBtn.TabStop = false;
            this.minBtn.Click += new System.EventHandler(this.minBtn_Click);
            // 
            // MainFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(940, 671);
            this.Controls.Add(this.pnlMyDrawingBoard);
            this.Controls.Add(this.pagePnl);
            this.Controls.Add(this.btnMyDrawingBoard);
            this.Controls.Add(this.btnRecommend);
            this.Controls.Add(this.pnlRecommend);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.maxBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.minBtn);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "MainFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "玲珑画板";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrom_FormClosing);
            this.Load += new System.EventHandler(this.MainFrom_Load);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.recommendList.ResumeLayout(false);
            this.pnlRecommend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnMyDrawingBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecommend)).EndInit();
            this.pnlMyDrawingBoard.ResumeLayout(false);
            this.myList.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBtn)).EndInit();
            this.ResumeLayout(false);

        }

        private ExquisiteSketchpad.Controls.PictureButton minBtn;
        private ExquisiteSketchpad.Controls.PictureButton closeBtn;
        private ExquisiteSketchpad.Controls.PictureButton maxBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbModule;
        private System.Windows.Forms.ComboBox cmbPhase;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel recommendList;
        private ExquisiteSketchpad.Controls.PictureButton addBtn;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.FlowLayoutPanel flpFiles;
        private System.Windows.Forms.Button queryBtn;
        private System.Windows.Forms.Panel pagePnl;
        private System.Windows.Forms.Panel pnlRecommend;
        private System.Windows.Forms.PictureBox btnRecommend;
        private System.Windows.Forms.PictureBox btnMyDrawingBoard;
        private System.Windows.Forms.Panel pnlMyDrawingBoard;
        private System.Windows.Forms.Panel myList;
        private System.Windows.Forms.FlowLayoutPanel flpMyFiles;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.TextBox myTxtQuery;
        private System.Windows.Forms.Button myQueryBtn;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Label lblTo;
    }
}
