namespace DorlaTo.Teach.Controls
{
    using System.Windows.Forms;
    using DorlaTo.Common.Controls.CustomButton;

    partial class UcRes_aldadexzy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.linearGradientPanel2 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.refreshbookBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.chapterTree = new DorlaTo.Teach.Controls.UcChapterTree();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel = new System.Windows.Forms.Panel();
            this.linearGradientPanel1 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.localResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.cloudResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.favoriteResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.teachingGroupBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.shareBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.otherResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.searchResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.myResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.RegionalResBtn = new DorlaTo.Common.Controls.CustomButton.TranslateButton();
            this.ucToolStrip1 = new WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip();
            this.ucToolStrip2 = new WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip();
            this.ucToolStrip3 = new WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.linearGradientPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.linearGradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.linearGradientPanel2);
            this.splitContainer1.Panel1.Controls.Add(this.chapterTree);
            this.splitContainer1.Panel1MinSize = 40;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(483, 424);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 1;
            // 
            // linearGradientPanel2
            // 
            this.linearGradientPanel2.Controls.Add(this.refreshbookBtn);
            this.linearGradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linearGradientPanel2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel2.Location = new System.Drawing.Point(0, 0);
            this.linearGradientPanel2.Name = "linearGradientPanel2";
            this.linearGradientPanel2.Size = new System.Drawing.Size(483, 34);
            this.linearGradientPanel2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel2.TabIndex = 1;
            // 
            // refreshbookBtn
            // 
            this.refreshbookBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshbookBtn.BackColor = System.Drawing.Color.Transparent;
            this.refreshbookBtn.DownForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.DownImage = null;
            this.refreshbookBtn.Location = new System.Drawing.Point(449, 10);
            this.refreshbookBtn.Name = "refreshbookBtn";
            this.refreshbookBtn.NormalForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.NormalImage = null;
            this.refreshbookBtn.OverForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.OverImage = null;
            this.refreshbookBtn.Selected = false;
            this.refreshbookBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.refreshbookBtn.SelectedImage = null;
            this.refreshbookBtn.Size = new System.Drawing.Size(24, 24);
            this.refreshbookBtn.TabIndex = 13;
            this.refreshbookBtn.Click1 += new System.EventHandler(this.refreshbookBtn_Click);
            // 
            // chapterTree
            // 
            this.chapterTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chapterTree.Location = new System.Drawing.Point(0, 34);
            this.chapterTree.Name = "chapterTree";
            this.chapterTree.Size = new System.Drawing.Size(483, 56);
            this.chapterTree.TabIndex = 0;
            this.chapterTree.SelectedItem += new DorlaTo.Teach.Controls.SelectedItemHandler(this.chapterTree_SelectedItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel);
            this.panel1.Controls.Add(this.linearGradientPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 330);
            this.panel1.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 34);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(483, 296);
            this.panel.TabIndex = 1;
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Controls.Add(this.localResBtn);
            this.linearGradientPanel1.Controls.Add(this.cloudResBtn);
            this.linearGradientPanel1.Controls.Add(this.favoriteResBtn);
            this.linearGradientPanel1.Controls.Add(this.teachingGroupBtn);
            this.linearGradientPanel1.Controls.Add(this.shareBtn);
            this.linearGradientPanel1.Controls.Add(this.otherResBtn);
            this.linearGradientPanel1.Controls.Add(this.searchResBtn);
            this.linearGradientPanel1.Controls.Add(this.myResBtn);
            this.linearGradientPanel1.Controls.Add(this.RegionalResBtn);
            this.linearGradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linearGradientPanel1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new System.Drawing.Size(483, 34);
            this.linearGradientPanel1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.linearGradientPanel1.TabIndex = 0;
            // 
            // localResBtn
            // 
            this.localResBtn.BackColor = System.Drawing.Color.Transparent;
            this.localResBtn.DownForeColor = System.Drawing.Color.Black;
            this.localResBtn.DownImage = null;
            this.localResBtn.Location = new System.Drawing.Point(10, 8);
            this.localResBtn.Name = "localResBtn";
            this.localResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.localResBtn.NormalImage = null;
            this.localResBtn.OverForeColor = System.Drawing.Color.Black;
            this.localResBtn.OverImage = null;
            this.localResBtn.Selected = false;
            this.localResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.localResBtn.SelectedImage = null;
            this.localResBtn.Size = new System.Drawing.Size(70, 22);
            this.localResBtn.TabIndex = 0;
            this.localResBtn.Visible = false;
            this.localResBtn.Click1 += new System.EventHandler(this.localResBtn_Click);
            // 
            // cloudResBtn
            // 
            this.cloudResBtn.BackColor = System.Drawing.Color.Transparent;
            this.cloudResBtn.DownForeColor = System.Drawing.Color.Black;
            this.cloudResBtn.DownImage = null;
            this.cloudResBtn.Location = new System.Drawing.Point(10, 8);
            this.cloudResBtn.Name = "cloudResBtn";
            this.cloudResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.cloudResBtn.NormalImage = null;
            this.cloudResBtn.OverForeColor = System.Drawing.Color.Black;
            this.cloudResBtn.OverImage = null;
            this.cloudResBtn.Selected = false;
            this.cloudResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.cloudResBtn.SelectedImage = null;
            this.cloudResBtn.Size = new System.Drawing.Size(70, 22);
            this.cloudResBtn.TabIndex = 0;
            this.cloudResBtn.Click1 += new System.EventHandler(this.cloudResBtn_Click);
            // 
            // favoriteResBtn
            // 
            this.favoriteResBtn.BackColor = System.Drawing.Color.Transparent;
            this.favoriteResBtn.DownForeColor = System.Drawing.Color.Black;
            this.favoriteResBtn.DownImage = null;
            this.favoriteResBtn.Location = new System.Drawing.Point(90, 8);
            this.favoriteResBtn.Name = "favoriteResBtn";
            this.favoriteResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.favoriteResBtn.NormalImage = null;
            this.favoriteResBtn.OverForeColor = System.Drawing.Color.Black;
            this.favoriteResBtn.OverImage = null;
            this.favoriteResBtn.Selected = false;
            this.favoriteResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.favoriteResBtn.SelectedImage = null;
            this.favoriteResBtn.Size = new System.Drawing.Size(70, 22);
            this.favoriteResBtn.TabIndex = 0;
            this.favoriteResBtn.Click1 += new System.EventHandler(this.favoriteResBtn_Click);
            // 
            // teachingGroupBtn
            // 
            this.teachingGroupBtn.BackColor = System.Drawing.Color.Transparent;
            this.teachingGroupBtn.DownForeColor = System.Drawing.Color.Black;
            this.teachingGroupBtn.DownImage = null;
            this.teachingGroupBtn.Location = new System.Drawing.Point(170, 8);
            this.teachingGroupBtn.Name = "teachingGroupBtn";
            this.teachingGroupBtn.NormalForeColor = System.Drawing.Color.Black;
            this.teachingGroupBtn.NormalImage = null;
            this.teachingGroupBtn.OverForeColor = System.Drawing.Color.Black;
            this.teachingGroupBtn.OverImage = null;
            this.teachingGroupBtn.Selected = false;
            this.teachingGroupBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.teachingGroupBtn.SelectedImage = null;
            this.teachingGroupBtn.Size = new System.Drawing.Size(92, 22);
            this.teachingGroupBtn.TabIndex = 11;
            this.teachingGroupBtn.Click1 += new System.EventHandler(this.privateResBtn_Click);
            // 
            // shareBtn
            // 
            this.shareBtn.BackColor = System.Drawing.Color.Transparent;
            this.shareBtn.DownForeColor = System.Drawing.Color.Black;
            this.shareBtn.DownImage = null;
            this.shareBtn.Location = new System.Drawing.Point(270, 8);
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.NormalForeColor = System.Drawing.Color.Black;
            this.shareBtn.NormalImage = null;
            this.shareBtn.OverForeColor = System.Drawing.Color.Black;
            this.shareBtn.OverImage = null;
            this.shareBtn.Selected = false;
            this.shareBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.shareBtn.SelectedImage = null;
            this.shareBtn.Size = new System.Drawing.Size(92, 22);
            this.shareBtn.TabIndex = 0;
            this.shareBtn.Click1 += new System.EventHandler(this.shareBtn_Click);
            // 
            // otherResBtn
            // 
            this.otherResBtn.BackColor = System.Drawing.Color.Transparent;
            this.otherResBtn.DownForeColor = System.Drawing.Color.Black;
            this.otherResBtn.DownImage = null;
            this.otherResBtn.Location = new System.Drawing.Point(370, 8);
            this.otherResBtn.Name = "otherResBtn";
            this.otherResBtn.NormalForeColor = System.Drawing.Color.White;
            this.otherResBtn.NormalImage = null;
            this.otherResBtn.OverForeColor = System.Drawing.Color.Black;
            this.otherResBtn.OverImage = null;
            this.otherResBtn.Selected = false;
            this.otherResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.otherResBtn.SelectedImage = null;
            this.otherResBtn.Size = new System.Drawing.Size(80, 22);
            this.otherResBtn.TabIndex = 10;
            this.otherResBtn.Click1 += new System.EventHandler(this.otherResBtn_Click);
            // 
            // searchResBtn
            // 
            this.searchResBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchResBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchResBtn.DownForeColor = System.Drawing.Color.Black;
            this.searchResBtn.DownImage = null;
            this.searchResBtn.Location = new System.Drawing.Point(450, 7);
            this.searchResBtn.Name = "searchResBtn";
            this.searchResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.searchResBtn.NormalImage = null;
            this.searchResBtn.OverForeColor = System.Drawing.Color.Black;
            this.searchResBtn.OverImage = null;
            this.searchResBtn.Selected = false;
            this.searchResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.searchResBtn.SelectedImage = null;
            this.searchResBtn.Size = new System.Drawing.Size(24, 24);
            this.searchResBtn.TabIndex = 12;
            this.searchResBtn.Click1 += new System.EventHandler(this.searchResBtn_Click);
            // 
            // myResBtn
            // 
            this.myResBtn.BackColor = System.Drawing.Color.Transparent;
            this.myResBtn.DownForeColor = System.Drawing.Color.Black;
            this.myResBtn.DownImage = null;
            this.myResBtn.Location = new System.Drawing.Point(292, 8);
            this.myResBtn.Name = "myResBtn";
            this.myResBtn.NormalForeColor = System.Drawing.Color.Black;
            this.myResBtn.NormalImage = null;
            this.myResBtn.OverForeColor = System.Drawing.Color.Black;
            this.myResBtn.OverImage = null;
            this.myResBtn.Selected = false;
            this.myResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.myResBtn.SelectedImage = null;
            this.myResBtn.Size = new System.Drawing.Size(70, 22);
            this.myResBtn.TabIndex = 0;
            this.myResBtn.Visible = false;
            this.myResBtn.Click1 += new System.EventHandler(this.myResBtn_Click);
            // 
            // RegionalResBtn
            // 
            this.RegionalResBtn.BackColor = System.Drawing.Color.Transparent;
            this.RegionalResBtn.DownForeColor = System.Drawing.Color.Black;
            this.RegionalResBtn.DownImage = null;
            this.RegionalResBtn.Location = new System.Drawing.Point(470, 8);
            this.RegionalResBtn.Name = "RegionalResBtn";
            this.RegionalResBtn.NormalForeColor = System.Drawing.Color.White;
            this.RegionalResBtn.NormalImage = null;
            this.RegionalResBtn.OverForeColor = System.Drawing.Color.Black;
            this.RegionalResBtn.OverImage = null;
            this.RegionalResBtn.Selected = false;
            this.RegionalResBtn.SelectedForeColor = System.Drawing.Color.Black;
            this.RegionalResBtn.SelectedImage = null;
            this.RegionalResBtn.Size = new System.Drawing.Size(70, 22);
            this.RegionalResBtn.TabIndex = 0;
            this.RegionalResBtn.Click1 += new System.EventHandler(this.RegionalResBtn_Click);
            // 
            // ucToolStrip1
            // 
            this.ucToolStrip1.AutoHide = false;
            this.ucToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ucToolStrip1.Name = "ucToolStrip1";
            this.ucToolStrip1.Size = new System.Drawing.Size(100, 25);
            this.ucToolStrip1.TabIndex = 0;
            this.ucToolStrip1.Text = "ucToolStrip1";
            // 
            // ucToolStrip2
            // 
            this.ucToolStrip2.AutoHide = false;
            this.ucToolStrip2.Location = new System.Drawing.Point(0, 0);
            this.ucToolStrip2.Name = "ucToolStrip2";
            this.ucToolStrip2.Size = new System.Drawing.Size(100, 25);
            this.ucToolStrip2.TabIndex = 0;
            this.ucToolStrip2.Text = "ucToolStrip2";
            // 
            // ucToolStrip3
            // 
            this.ucToolStrip3.AutoHide = false;
            this.ucToolStrip3.Location = new System.Drawing.Point(0, 0);
            this.ucToolStrip3.Name = "ucToolStrip3";
            this.ucToolStrip3.Size = new System.Drawing.Size(100, 25);
            this.ucToolStrip3.TabIndex = 0;
            this.ucToolStrip3.Text = "ucToolStrip3";
            // 
            // UcRes_aldadexzy
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmResWindow";
            this.Size = new System.Drawing.Size(483, 424);
            this.Text = "资源中心";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.linearGradientPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.linearGradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SplitContainer splitContainer1;
        private Panel panel1;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel1;
        private TranslateButton localResBtn;
        private TranslateButton cloudResBtn;
        private TranslateButton favoriteResBtn;
        private TranslateButton teachingGroupBtn;
        private TranslateButton shareBtn;
        private TranslateButton otherResBtn;
        private TranslateButton myResBtn;
        private TranslateButton searchResBtn;
        private Panel panel;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel2;
        private TranslateButton refreshbookBtn;
        private UcChapterTree chapterTree;
        private WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip ucToolStrip1;
        private WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip ucToolStrip2;
        private WeifenLuo.WinFormsUI.Controls.CustomToolStrip.UcToolStrip ucToolStrip3;
        private TranslateButton RegionalResBtn;
    }
}
