namespace DorlaTo.Shop.Control
{
    partial class DorlaToDetailPanel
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.pboxbtnCorrelation = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.lblpanertbook = new System.Windows.Forms.Label();
            this.lblbookname = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlcontentDetial = new System.Windows.Forms.Panel();
            this.pnlCorrelation = new System.Windows.Forms.Panel();
            this.pnlDetailcontent = new System.Windows.Forms.Panel();
            this.pboxbtnDetial = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblShop = new System.Windows.Forms.Label();
            this.lblbooknav = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblpanertbooknav = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBoxBG = new System.Windows.Forms.Panel();
            this.pboxbookTitle = new System.Windows.Forms.PictureBox();
            this.lblsize = new System.Windows.Forms.Label();
            this.pboxbtnDown = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblselftime = new System.Windows.Forms.Label();
            this.lblsubjectname = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblphaher = new System.Windows.Forms.Label();
            this.lblclasslevel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnCorrelation)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlcontentDetial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDetial)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBoxBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbookTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDown)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.pboxbtnCorrelation);
            this.panel3.Controls.Add(this.lblpanertbook);
            this.panel3.Controls.Add(this.lblbookname);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.pboxbtnDetial);
            this.panel3.Location = new System.Drawing.Point(248, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(530, 399);
            this.panel3.TabIndex = 70;
            // 
            // pboxbtnCorrelation
            // 
            this.pboxbtnCorrelation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxbtnCorrelation.DisenabledImage = null;
            this.pboxbtnCorrelation.DownImage = null;
            this.pboxbtnCorrelation.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.pboxbtnCorrelation.HoverImage = null;
            this.pboxbtnCorrelation.Location = new System.Drawing.Point(81, 80);
            this.pboxbtnCorrelation.Margin = new System.Windows.Forms.Padding(0);
            this.pboxbtnCorrelation.Mode = false;
            this.pboxbtnCorrelation.Name = "pboxbtnCorrelation";
            this.pboxbtnCorrelation.NormalImage = null;
            this.pboxbtnCorrelation.Selected = false;
            this.pboxbtnCorrelation.SelectedImage = null;
            this.pboxbtnCorrelation.Size = new System.Drawing.Size(80, 26);
            this.pboxbtnCorrelation.TabIndex = 57;
            this.pboxbtnCorrelation.TabStop = false;
            this.pboxbtnCorrelation.Text = "相关";
            // 
            // lblpanertbook
            // 
            this.lblpanertbook.AutoSize = true;
            this.lblpanertbook.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblpanertbook.Location = new System.Drawing.Point(0, 39);
            this.lblpanertbook.Name = "lblpanertbook";
            this.lblpanertbook.Size = new System.Drawing.Size(0, 23);
            this.lblpanertbook.TabIndex = 56;
            // 
            // lblbookname
            // 
            this.lblbookname.AutoSize = true;
            this.lblbookname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblbookname.Location = new System.Drawing.Point(-3, 0);
            this.lblbookname.Name = "lblbookname";
            this.lblbookname.Size = new System.Drawing.Size(0, 39);
            this.lblbookname.TabIndex = 55;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.panel4.Controls.Add(this.pnlcontentDetial);
            this.panel4.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.panel4.Location = new System.Drawing.Point(1, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(529, 293);
            this.panel4.TabIndex = 47;
            // 
            // pnlcontentDetial
            // 
            this.pnlcontentDetial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontentDetial.BackColor = System.Drawing.Color.White;
            this.pnlcontentDetial.Controls.Add(this.pnlCorrelation);
            this.pnlcontentDetial.Controls.Add(this.pnlDetailcontent);
            this.pnlcontentDetial.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.pnlcontentDetial.Location = new System.Drawing.Point(1, 1);
            this.pnlcontentDetial.Name = "pnlcontentDetial";
            this.pnlcontentDetial.Size = new System.Drawing.Size(527, 291);
            this.pnlcontentDetial.TabIndex = 48;
            // 
            // pnlCorrelation
            // 
            this.pnlCorrelation.Location = new System.Drawing.Point(258, 82);
            this.pnlCorrelation.Name = "pnlCorrelation";
            this.pnlCorrelation.Size = new System.Drawing.Size(200, 100);
            this.pnlCorrelation.TabIndex = 1;
            this.pnlCorrelation.Visible = false;
            // 
            // pnlDetailcontent
            // 
            this.pnlDetailcontent.AutoScroll = true;
            this.pnlDetailcontent.Location = new System.Drawing.Point(38, 27);
            this.pnlDetailcontent.Name = "pnlDetailcontent";
            this.pnlDetailcontent.Size = new System.Drawing.Size(200, 100);
            this.pnlDetailcontent.TabIndex = 0;
            // 
            // pboxbtnDetial
            // 
            this.pboxbtnDetial.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxbtnDetial.DisenabledImage = null;
            this.pboxbtnDetial.DownImage = null;
            this.pboxbtnDetial.ForeColor = System.Drawing.Color.White;
            this.pboxbtnDetial.HoverImage = null;
            this.pboxbtnDetial.Location = new System.Drawing.Point(1, 80);
            this.pboxbtnDetial.Margin = new System.Windows.Forms.Padding(0);
            this.pboxbtnDetial.Mode = false;
            this.pboxbtnDetial.Name = "pboxbtnDetial";
            this.pboxbtnDetial.NormalImage = null;
            this.pboxbtnDetial.Selected = false;
            this.pboxbtnDetial.SelectedImage = null;
            this.pboxbtnDetial.Size = new System.Drawing.Size(80, 26);
            this.pboxbtnDetial.TabIndex = 46;
            this.pboxbtnDetial.TabStop = false;
            this.pboxbtnDetial.Text = "详细介绍";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblShop);
            this.panel2.Controls.Add(this.lblbooknav);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblpanertbooknav);
            this.panel2.Location = new System.Drawing.Point(28, 9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(669, 34);
            this.panel2.TabIndex = 69;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 49;
            this.label1.Text = "当前位置：";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShop.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.lblShop.Location = new System.Drawing.Point(81, 5);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(39, 20);
            this.lblShop.TabIndex = 50;
            this.lblShop.Text = "书城";
            // 
            // lblbooknav
            // 
            this.lblbooknav.AutoSize = true;
            this.lblbooknav.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblbooknav.Location = new System.Drawing.Point(216, 5);
            this.lblbooknav.Name = "lblbooknav";
            this.lblbooknav.Size = new System.Drawing.Size(0, 20);
            this.lblbooknav.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.label3.Location = new System.Drawing.Point(117, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 20);
            this.label3.TabIndex = 51;
            this.label3.Text = ">";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.label5.Location = new System.Drawing.Point(198, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 20);
            this.label5.TabIndex = 53;
            this.label5.Text = ">";
            // 
            // lblpanertbooknav
            // 
            this.lblpanertbooknav.AutoSize = true;
            this.lblpanertbooknav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblpanertbooknav.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.lblpanertbooknav.Location = new System.Drawing.Point(134, 5);
            this.lblpanertbooknav.Name = "lblpanertbooknav";
            this.lblpanertbooknav.Size = new System.Drawing.Size(69, 20);
            this.lblpanertbooknav.TabIndex = 52;
            this.lblpanertbooknav.Text = "电子课本";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlBoxBG);
            this.panel1.Controls.Add(this.lblsize);
            this.panel1.Controls.Add(this.pboxbtnDown);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblselftime);
            this.panel1.Controls.Add(this.lblsubjectname);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblphaher);
            this.panel1.Controls.Add(this.lblclasslevel);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(55, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 311);
            this.panel1.TabIndex = 68;
            // 
            // pnlBoxBG
            // 
            this.pnlBoxBG.Controls.Add(this.pboxbookTitle);
            this.pnlBoxBG.Location = new System.Drawing.Point(10, 11);
            this.pnlBoxBG.Name = "pnlBoxBG";
            this.pnlBoxBG.Size = new System.Drawing.Size(103, 145);
            this.pnlBoxBG.TabIndex = 65;
            // 
            // pboxbookTitle
            // 
            this.pboxbookTitle.Location = new System.Drawing.Point(3, 2);
            this.pboxbookTitle.Name = "pboxbookTitle";
            this.pboxbookTitle.Size = new System.Drawing.Size(99, 140);
            this.pboxbookTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxbookTitle.TabIndex = 47;
            this.pboxbookTitle.TabStop = false;
            // 
            // lblsize
            // 
            this.lblsize.AutoSize = true;
            this.lblsize.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblsize.Location = new System.Drawing.Point(46, 281);
            this.lblsize.Name = "lblsize";
            this.lblsize.Size = new System.Drawing.Size(0, 19);
            this.lblsize.TabIndex = 64;
            // 
            // pboxbtnDown
            // 
            this.pboxbtnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxbtnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxbtnDown.DisenabledImage = null;
            this.pboxbtnDown.DownImage = null;
            this.pboxbtnDown.ForeColor = System.Drawing.Color.White;
            this.pboxbtnDown.HoverImage = null;
            this.pboxbtnDown.Location = new System.Drawing.Point(11, 163);
            this.pboxbtnDown.Mode = false;
            this.pboxbtnDown.Name = "pboxbtnDown";
            this.pboxbtnDown.NormalImage = null;
            this.pboxbtnDown.Selected = false;
            this.pboxbtnDown.SelectedImage = null;
            this.pboxbtnDown.Size = new System.Drawing.Size(101, 38);
            this.pboxbtnDown.TabIndex = 48;
            this.pboxbtnDown.TabStop = false;
            this.pboxbtnDown.Text = "立即下载";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label14.Location = new System.Drawing.Point(9, 280);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 19);
            this.label14.TabIndex = 63;
            this.label14.Text = "大小:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label4.Location = new System.Drawing.Point(9, 205);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 19);
            this.label4.TabIndex = 55;
            this.label4.Text = "学科:";
            // 
            // lblselftime
            // 
            this.lblselftime.AutoSize = true;
            this.lblselftime.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblselftime.Location = new System.Drawing.Point(66, 261);
            this.lblselftime.Name = "lblselftime";
            this.lblselftime.Size = new System.Drawing.Size(0, 19);
            this.lblselftime.TabIndex = 62;
            // 
            // lblsubjectname
            // 
            this.lblsubjectname.AutoSize = true;
            this.lblsubjectname.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblsubjectname.Location = new System.Drawing.Point(46, 206);
            this.lblsubjectname.Name = "lblsubjectname";
            this.lblsubjectname.Size = new System.Drawing.Size(0, 19);
            this.lblsubjectname.TabIndex = 56;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label12.Location = new System.Drawing.Point(9, 261);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 19);
            this.label12.TabIndex = 61;
            this.label12.Text = "上架时间:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label8.Location = new System.Drawing.Point(9, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 19);
            this.label8.TabIndex = 57;
            this.label8.Text = "年级:";
            // 
            // lblphaher
            // 
            this.lblphaher.AutoSize = true;
            this.lblphaher.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblphaher.Location = new System.Drawing.Point(59, 242);
            this.lblphaher.Name = "lblphaher";
            this.lblphaher.Size = new System.Drawing.Size(0, 19);
            this.lblphaher.TabIndex = 60;
            // 
            // lblclasslevel
            // 
            this.lblclasslevel.AutoSize = true;
            this.lblclasslevel.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.lblclasslevel.Location = new System.Drawing.Point(46, 224);
            this.lblclasslevel.Name = "lblclasslevel";
            this.lblclasslevel.Size = new System.Drawing.Size(0, 19);
            this.lblclasslevel.TabIndex = 58;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label10.Location = new System.Drawing.Point(9, 241);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 19);
            this.label10.TabIndex = 59;
            this.label10.Text = "出版社:";
            // 
            // DorlaToDetailPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "DorlaToDetailPanel";
            this.Size = new System.Drawing.Size(811, 482);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnCorrelation)).EndInit();
            this.panel4.ResumeLayout(false);
            this.pnlcontentDetial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDetial)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBoxBG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxbookTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbtnDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel3;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pboxbtnCorrelation;
        private System.Windows.Forms.Label lblpanertbook;
        private System.Windows.Forms.Label lblbookname;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlcontentDetial;
        private System.Windows.Forms.Panel pnlCorrelation;
        private System.Windows.Forms.Panel pnlDetailcontent;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pboxbtnDetial;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblShop;
        private System.Windows.Forms.Label lblbooknav;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblpanertbooknav;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pboxbookTitle;
        private System.Windows.Forms.Label lblsize;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pboxbtnDown;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblselftime;
        private System.Windows.Forms.Label lblsubjectname;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblphaher;
        private System.Windows.Forms.Label lblclasslevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlBoxBG;
    }
}
