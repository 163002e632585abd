namespace DorlaTo.PersonalCenter
{
    partial class UCNavigateTeacher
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSpilts = new System.Windows.Forms.Panel();
            this.btnClassmanage = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pnlcreateclassbg = new System.Windows.Forms.Panel();
            this.btnCreateClass = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnJionClass = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnClassNote = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnClassShares = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnclassQU = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pboxclasscombox = new System.Windows.Forms.PictureBox();
            this.pnlheadbg = new System.Windows.Forms.Panel();
            this.pbxUserHead = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUeserMsg = new System.Windows.Forms.Label();
            this.lblclasscombox = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlcreateclassbg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxclasscombox)).BeginInit();
            this.pnlheadbg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUserHead)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSpilts
            // 
            this.pnlSpilts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSpilts.BackColor = System.Drawing.Color.Transparent;
            this.pnlSpilts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSpilts.Location = new System.Drawing.Point(223, 0);
            this.pnlSpilts.Name = "pnlSpilts";
            this.pnlSpilts.Size = new System.Drawing.Size(6, 486);
            this.pnlSpilts.TabIndex = 2;
            // 
            // btnClassmanage
            // 
            this.btnClassmanage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassmanage.BackColor = System.Drawing.Color.Transparent;
            this.btnClassmanage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassmanage.DownBackColor = System.Drawing.Color.White;
            this.btnClassmanage.DownFontColor = System.Drawing.Color.White;
            this.btnClassmanage.DownImage = null;
            this.btnClassmanage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(110)))), ((int)(((byte)(167)))));
            this.btnClassmanage.FlatAppearance.BorderSize = 0;
            this.btnClassmanage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClassmanage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClassmanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClassmanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClassmanage.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassmanage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassmanage.HandleEvent = true;
            this.btnClassmanage.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassmanage.HoverImage = null;
            this.btnClassmanage.IsDefault1 = false;
            this.btnClassmanage.Location = new System.Drawing.Point(0, 263);
            this.btnClassmanage.Mode = false;
            this.btnClassmanage.Name = "btnClassmanage";
            this.btnClassmanage.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnClassmanage.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassmanage.NormalImage = null;
            this.btnClassmanage.Selected = false;
            this.btnClassmanage.SelectedFontColor = System.Drawing.Color.White;
            this.btnClassmanage.SelectedImage = null;
            this.btnClassmanage.Size = new System.Drawing.Size(223, 26);
            this.btnClassmanage.TabIndex = 22;
            this.btnClassmanage.Text = "班级管理";
            this.btnClassmanage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClassmanage.UseVisualStyleBackColor = false;
            // 
            // pnlcreateclassbg
            // 
            this.pnlcreateclassbg.Controls.Add(this.btnCreateClass);
            this.pnlcreateclassbg.Controls.Add(this.btnJionClass);
            this.pnlcreateclassbg.Location = new System.Drawing.Point(0, 126);
            this.pnlcreateclassbg.Name = "pnlcreateclassbg";
            this.pnlcreateclassbg.Size = new System.Drawing.Size(229, 72);
            this.pnlcreateclassbg.TabIndex = 18;
            // 
            // btnCreateClass
            // 
            this.btnCreateClass.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateClass.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateClass.DownBackColor = System.Drawing.Color.White;
            this.btnCreateClass.DownFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnCreateClass.DownImage = null;
            this.btnCreateClass.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnCreateClass.FlatAppearance.BorderSize = 0;
            this.btnCreateClass.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCreateClass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCreateClass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCreateClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateClass.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreateClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnCreateClass.HandleEvent = true;
            this.btnCreateClass.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnCreateClass.HoverImage = null;
            this.btnCreateClass.IsDefault1 = false;
            this.btnCreateClass.Location = new System.Drawing.Point(5, 6);
            this.btnCreateClass.Mode = false;
            this.btnCreateClass.Name = "btnCreateClass";
            this.btnCreateClass.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnCreateClass.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnCreateClass.NormalImage = null;
            this.btnCreateClass.Selected = false;
            this.btnCreateClass.SelectedFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnCreateClass.SelectedImage = null;
            this.btnCreateClass.Size = new System.Drawing.Size(102, 61);
            this.btnCreateClass.TabIndex = 0;
            this.btnCreateClass.Text = "\r\n创建班级";
            this.btnCreateClass.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreateClass.UseVisualStyleBackColor = false;
            this.btnCreateClass.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // btnJionClass
            // 
            this.btnJionClass.BackColor = System.Drawing.Color.Transparent;
            this.btnJionClass.DownBackColor = System.Drawing.Color.White;
            this.btnJionClass.DownFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnJionClass.DownImage = null;
            this.btnJionClass.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.btnJionClass.FlatAppearance.BorderSize = 0;
            this.btnJionClass.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnJionClass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnJionClass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnJionClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJionClass.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnJionClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnJionClass.HandleEvent = true;
            this.btnJionClass.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnJionClass.HoverImage = null;
            this.btnJionClass.IsDefault1 = false;
            this.btnJionClass.Location = new System.Drawing.Point(120, 5);
            this.btnJionClass.Mode = false;
            this.btnJionClass.Name = "btnJionClass";
            this.btnJionClass.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnJionClass.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnJionClass.NormalImage = null;
            this.btnJionClass.Selected = false;
            this.btnJionClass.SelectedFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(194)))), ((int)(((byte)(190)))));
            this.btnJionClass.SelectedImage = null;
            this.btnJionClass.Size = new System.Drawing.Size(99, 61);
            this.btnJionClass.TabIndex = 1;
            this.btnJionClass.Text = "\r\n加入班级";
            this.btnJionClass.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJionClass.UseVisualStyleBackColor = false;
            this.btnJionClass.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // btnClassNote
            // 
            this.btnClassNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassNote.BackColor = System.Drawing.Color.Transparent;
            this.btnClassNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassNote.DownBackColor = System.Drawing.Color.White;
            this.btnClassNote.DownFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassNote.DownImage = null;
            this.btnClassNote.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(110)))), ((int)(((byte)(167)))));
            this.btnClassNote.FlatAppearance.BorderSize = 0;
            this.btnClassNote.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClassNote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClassNote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClassNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClassNote.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassNote.HandleEvent = true;
            this.btnClassNote.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassNote.HoverImage = null;
            this.btnClassNote.IsDefault1 = false;
            this.btnClassNote.Location = new System.Drawing.Point(0, 359);
            this.btnClassNote.Mode = false;
            this.btnClassNote.Name = "btnClassNote";
            this.btnClassNote.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnClassNote.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassNote.NormalImage = null;
            this.btnClassNote.Selected = false;
            this.btnClassNote.SelectedFontColor = System.Drawing.Color.White;
            this.btnClassNote.SelectedImage = null;
            this.btnClassNote.Size = new System.Drawing.Size(223, 26);
            this.btnClassNote.TabIndex = 25;
            this.btnClassNote.Text = "班级公告";
            this.btnClassNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClassNote.UseVisualStyleBackColor = false;
            // 
            // btnClassShares
            // 
            this.btnClassShares.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassShares.BackColor = System.Drawing.Color.Transparent;
            this.btnClassShares.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassShares.DownBackColor = System.Drawing.Color.White;
            this.btnClassShares.DownFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassShares.DownImage = null;
            this.btnClassShares.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(110)))), ((int)(((byte)(167)))));
            this.btnClassShares.FlatAppearance.BorderSize = 0;
            this.btnClassShares.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClassShares.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClassShares.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClassShares.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClassShares.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassShares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassShares.HandleEvent = true;
            this.btnClassShares.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassShares.HoverImage = null;
            this.btnClassShares.IsDefault1 = false;
            this.btnClassShares.Location = new System.Drawing.Point(0, 327);
            this.btnClassShares.Mode = false;
            this.btnClassShares.Name = "btnClassShares";
            this.btnClassShares.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnClassShares.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnClassShares.NormalImage = null;
            this.btnClassShares.Selected = false;
            this.btnClassShares.SelectedFontColor = System.Drawing.Color.White;
            this.btnClassShares.SelectedImage = null;
            this.btnClassShares.Size = new System.Drawing.Size(223, 26);
            this.btnClassShares.TabIndex = 24;
            this.btnClassShares.Text = "班级共享";
            this.btnClassShares.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClassShares.UseVisualStyleBackColor = false;
            // 
            // btnclassQU
            // 
            this.btnclassQU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnclassQU.BackColor = System.Drawing.Color.Transparent;
            this.btnclassQU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnclassQU.DownBackColor = System.Drawing.Color.White;
            this.btnclassQU.DownFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnclassQU.DownImage = null;
            this.btnclassQU.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(110)))), ((int)(((byte)(167)))));
            this.btnclassQU.FlatAppearance.BorderSize = 0;
            this.btnclassQU.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnclassQU.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnclassQU.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnclassQU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclassQU.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnclassQU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnclassQU.HandleEvent = true;
            this.btnclassQU.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnclassQU.HoverImage = null;
            this.btnclassQU.IsDefault1 = false;
            this.btnclassQU.Location = new System.Drawing.Point(0, 295);
            this.btnclassQU.Mode = false;
            this.btnclassQU.Name = "btnclassQU";
            this.btnclassQU.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnclassQU.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnclassQU.NormalImage = null;
            this.btnclassQU.Selected = false;
            this.btnclassQU.SelectedFontColor = System.Drawing.Color.White;
            this.btnclassQU.SelectedImage = null;
            this.btnclassQU.Size = new System.Drawing.Size(223, 26);
            this.btnclassQU.TabIndex = 23;
            this.btnclassQU.Text = "班级问答";
            this.btnclassQU.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnclassQU.UseVisualStyleBackColor = false;
            // 
            // pboxclasscombox
            // 
            this.pboxclasscombox.BackColor = System.Drawing.Color.Transparent;
            this.pboxclasscombox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxclasscombox.Location = new System.Drawing.Point(191, 237);
            this.pboxclasscombox.Name = "pboxclasscombox";
            this.pboxclasscombox.Size = new System.Drawing.Size(9, 9);
            this.pboxclasscombox.TabIndex = 21;
            this.pboxclasscombox.TabStop = false;
            // 
            // pnlheadbg
            // 
            this.pnlheadbg.Controls.Add(this.pbxUserHead);
            this.pnlheadbg.Controls.Add(this.label1);
            this.pnlheadbg.Controls.Add(this.lblUserName);
            this.pnlheadbg.Location = new System.Drawing.Point(30, 36);
            this.pnlheadbg.Name = "pnlheadbg";
            this.pnlheadbg.Size = new System.Drawing.Size(172, 75);
            this.pnlheadbg.TabIndex = 19;
            // 
            // pbxUserHead
            // 
            this.pbxUserHead.BackColor = System.Drawing.Color.Transparent;
            this.pbxUserHead.Location = new System.Drawing.Point(99, 4);
            this.pbxUserHead.Name = "pbxUserHead";
            this.pbxUserHead.Size = new System.Drawing.Size(66, 66);
            this.pbxUserHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxUserHead.TabIndex = 5;
            this.pbxUserHead.TabStop = false;
            this.pbxUserHead.MouseEnter += new System.EventHandler(this.pbxUserHead_MouseEnter);
            this.pbxUserHead.MouseLeave += new System.EventHandler(this.pbxUserHead_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 18);
            this.label1.TabIndex = 7;
            this.label1.Text = "老师";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(1, 17);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(88, 26);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.Text = "李晓华";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUeserMsg
            // 
            this.lblUeserMsg.AutoSize = true;
            this.lblUeserMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblUeserMsg.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUeserMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblUeserMsg.Location = new System.Drawing.Point(31, 9);
            this.lblUeserMsg.Name = "lblUeserMsg";
            this.lblUeserMsg.Size = new System.Drawing.Size(74, 21);
            this.lblUeserMsg.TabIndex = 17;
            this.lblUeserMsg.Text = "欢迎回来";
            // 
            // lblclasscombox
            // 
            this.lblclasscombox.AutoEllipsis = true;
            this.lblclasscombox.BackColor = System.Drawing.Color.Transparent;
            this.lblclasscombox.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblclasscombox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblclasscombox.Font = new System.Drawing.Font("Microsoft YaHei", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblclasscombox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.lblclasscombox.Location = new System.Drawing.Point(5, 216);
            this.lblclasscombox.Name = "lblclasscombox";
            this.lblclasscombox.Size = new System.Drawing.Size(183, 28);
            this.lblclasscombox.TabIndex = 20;
            this.lblclasscombox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("SimSun", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox1.Location = new System.Drawing.Point(125, 374);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1, 2);
            this.textBox1.TabIndex = 26;
            // 
            // UCNavigateTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.btnClassNote);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnClassmanage);
            this.Controls.Add(this.pnlcreateclassbg);
            this.Controls.Add(this.btnClassShares);
            this.Controls.Add(this.btnclassQU);
            this.Controls.Add(this.pboxclasscombox);
            this.Controls.Add(this.pnlheadbg);
            this.Controls.Add(this.lblUeserMsg);
            this.Controls.Add(this.lblclasscombox);
            this.Controls.Add(this.pnlSpilts);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCNavigateTeacher";
            this.Size = new System.Drawing.Size(229, 486);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlClasses_Paint);
            this.pnlcreateclassbg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxclasscombox)).EndInit();
            this.pnlheadbg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxUserHead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlSpilts;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnClassmanage;
        private System.Windows.Forms.Panel pnlcreateclassbg;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnCreateClass;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnJionClass;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnClassNote;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnClassShares;
        internal DorlaTo.Common.Controls.CustomButton.ButtonEx btnclassQU;
        private System.Windows.Forms.PictureBox pboxclasscombox;
        private System.Windows.Forms.Panel pnlheadbg;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.PictureBox pbxUserHead;
        internal System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUeserMsg;
        internal System.Windows.Forms.Label lblclasscombox;
        private System.Windows.Forms.TextBox textBox1;
    }
}
