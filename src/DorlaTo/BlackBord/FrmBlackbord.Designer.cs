namespace DorlaTo.BlackBord
{
    partial class FrmBlackbord
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pboxbottomright = new System.Windows.Forms.PictureBox();
            this.pboxrightmiddle = new System.Windows.Forms.PictureBox();
            this.pboxTopright = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlclose = new System.Windows.Forms.Panel();
            this.btnNormal = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtnmin = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnSize = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnClose = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pboxTopleft = new System.Windows.Forms.PictureBox();
            this.pboxTopmiddle = new System.Windows.Forms.Panel();
            this.lblbordTile = new System.Windows.Forms.Label();
            this.pboxbottomleft = new System.Windows.Forms.PictureBox();
            this.pboxleftmiddle = new System.Windows.Forms.PictureBox();
            this.pnlbottommiddle = new System.Windows.Forms.Panel();
            this.btnpenNew = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnThum = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnSave = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnList = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnClear = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnClearchar = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pboxBbList = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pboxSave = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnrule = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnsanjiao = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnliangjiaoqi = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnpen = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnbanca = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pnlFanYe = new System.Windows.Forms.Panel();
            this.btnnext = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnPro = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pnlFanYeLeft = new System.Windows.Forms.Panel();
            this.btnnextLeft = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnProLeft = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pnlcontent = new System.Windows.Forms.Panel();
            this._mainpnl = new DorlaTo.BlackBord.TransPanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlThum = new System.Windows.Forms.Panel();
            this.pboxbottom = new System.Windows.Forms.PictureBox();
            this.pboxright = new System.Windows.Forms.PictureBox();
            this._pboxCurrer = new System.Windows.Forms.PictureBox();
            this.pictureButtonEx6 = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pictureButtonEx5 = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.btnSet1 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.btnset2 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottomright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrightmiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTopright)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlclose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtnmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTopleft)).BeginInit();
            this.pboxTopmiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottomleft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleftmiddle)).BeginInit();
            this.pnlbottommiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnpenNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearchar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBbList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnbanca)).BeginInit();
            this.pnlFanYe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnnext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPro)).BeginInit();
            this.pnlFanYeLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnnextLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProLeft)).BeginInit();
            this.pnlcontent.SuspendLayout();
            this.pnlThum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pboxCurrer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonEx6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonEx5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnset2)).BeginInit();
            this._mainpnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pboxbottomright
            // 
            this.pboxbottomright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxbottomright.Location = new System.Drawing.Point(840, 544);
            this.pboxbottomright.Name = "pboxbottomright";
            this.pboxbottomright.Size = new System.Drawing.Size(60, 60);
            this.pboxbottomright.TabIndex = 16;
            this.pboxbottomright.TabStop = false;
            // 
            // pboxrightmiddle
            // 
            this.pboxrightmiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxrightmiddle.Location = new System.Drawing.Point(840, 60);
            this.pboxrightmiddle.Name = "pboxrightmiddle";
            this.pboxrightmiddle.Size = new System.Drawing.Size(60, 484);
            this.pboxrightmiddle.TabIndex = 18;
            this.pboxrightmiddle.TabStop = false;
            // 
            // pboxTopright
            // 
            this.pboxTopright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxTopright.Location = new System.Drawing.Point(840, 0);
            this.pboxTopright.Name = "pboxTopright";
            this.pboxTopright.Size = new System.Drawing.Size(60, 60);
            this.pboxTopright.TabIndex = 14;
            this.pboxTopright.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.pnlclose);
            this.panel1.Location = new System.Drawing.Point(570, 504);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 100);
            this.panel1.TabIndex = 21;
            // 
            // pnlclose
            // 
            this.pnlclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlclose.BackColor = System.Drawing.Color.Transparent;
            this.pnlclose.Controls.Add(this.btnNormal);
            this.pnlclose.Controls.Add(this.pbtnmin);
            this.pnlclose.Controls.Add(this.btnSize);
            this.pnlclose.Controls.Add(this.btnClose);
            this.pnlclose.Location = new System.Drawing.Point(151, 62);
            this.pnlclose.Name = "pnlclose";
            this.pnlclose.Size = new System.Drawing.Size(133, 24);
            this.pnlclose.TabIndex = 4;
            // 
            // btnNormal
            // 
            this.btnNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNormal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNormal.DisenabledImage = null;
            this.btnNormal.DownImage = null;
            this.btnNormal.HoverImage = null;
            this.btnNormal.Location = new System.Drawing.Point(57, 0);
            this.btnNormal.Mode = false;
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.NormalImage = null;
            this.btnNormal.Selected = false;
            this.btnNormal.SelectedImage = null;
            this.btnNormal.Size = new System.Drawing.Size(20, 20);
            this.btnNormal.TabIndex = 4;
            this.btnNormal.TabStop = false;
            this.btnNormal.Visible = false;
            // 
            // pbtnmin
            // 
            this.pbtnmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnmin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbtnmin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtnmin.DisenabledImage = null;
            this.pbtnmin.DownImage = null;
            this.pbtnmin.HoverImage = null;
            this.pbtnmin.Location = new System.Drawing.Point(17, 0);
            this.pbtnmin.Mode = false;
            this.pbtnmin.Name = "pbtnmin";
            this.pbtnmin.NormalImage = null;
            this.pbtnmin.Selected = false;
            this.pbtnmin.SelectedImage = null;
            this.pbtnmin.Size = new System.Drawing.Size(20, 20);
            this.pbtnmin.TabIndex = 3;
            this.pbtnmin.TabStop = false;
            // 
            // btnSize
            // 
            this.btnSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSize.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSize.DisenabledImage = null;
            this.btnSize.DownImage = null;
            this.btnSize.HoverImage = null;
            this.btnSize.Location = new System.Drawing.Point(58, 0);
            this.btnSize.Mode = false;
            this.btnSize.Name = "btnSize";
            this.btnSize.NormalImage = null;
            this.btnSize.Selected = false;
            this.btnSize.SelectedImage = null;
            this.btnSize.Size = new System.Drawing.Size(20, 20);
            this.btnSize.TabIndex = 2;
            this.btnSize.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisenabledImage = null;
            this.btnClose.DownImage = null;
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new System.Drawing.Point(99, -1);
            this.btnClose.Mode = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            // 
            // pboxTopleft
            // 
            this.pboxTopleft.Location = new System.Drawing.Point(0, 0);
            this.pboxTopleft.Name = "pboxTopleft";
            this.pboxTopleft.Size = new System.Drawing.Size(60, 60);
            this.pboxTopleft.TabIndex = 13;
            this.pboxTopleft.TabStop = false;
            // 
            // pboxTopmiddle
            // 
            this.pboxTopmiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxTopmiddle.Controls.Add(this.lblbordTile);
            this.pboxTopmiddle.Location = new System.Drawing.Point(60, 0);
            this.pboxTopmiddle.Name = "pboxTopmiddle";
            this.pboxTopmiddle.Size = new System.Drawing.Size(780, 60);
            this.pboxTopmiddle.TabIndex = 15;
            // 
            // lblbordTile
            // 
            this.lblbordTile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblbordTile.BackColor = System.Drawing.Color.Transparent;
            this.lblbordTile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(40)))), ((int)(((byte)(15)))));
            this.lblbordTile.Location = new System.Drawing.Point(25, 8);
            this.lblbordTile.Name = "lblbordTile";
            this.lblbordTile.Size = new System.Drawing.Size(729, 23);
            this.lblbordTile.TabIndex = 0;
            this.lblbordTile.Text = "label1";
            this.lblbordTile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pboxbottomleft
            // 
            this.pboxbottomleft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pboxbottomleft.Location = new System.Drawing.Point(0, 544);
            this.pboxbottomleft.Name = "pboxbottomleft";
            this.pboxbottomleft.Size = new System.Drawing.Size(60, 60);
            this.pboxbottomleft.TabIndex = 17;
            this.pboxbottomleft.TabStop = false;
            // 
            // pboxleftmiddle
            // 
            this.pboxleftmiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pboxleftmiddle.Location = new System.Drawing.Point(0, 60);
            this.pboxleftmiddle.Name = "pboxleftmiddle";
            this.pboxleftmiddle.Size = new System.Drawing.Size(60, 484);
            this.pboxleftmiddle.TabIndex = 19;
            this.pboxleftmiddle.TabStop = false;
            // 
            // pnlbottommiddle
            // 
            this.pnlbottommiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlbottommiddle.Controls.Add(this.btnset2);
            this.pnlbottommiddle.Controls.Add(this.btnSet1);
            this.pnlbottommiddle.Controls.Add(this.btnpenNew);
            this.pnlbottommiddle.Controls.Add(this.btnThum);
            this.pnlbottommiddle.Controls.Add(this.btnSave);
            this.pnlbottommiddle.Controls.Add(this.btnList);
            this.pnlbottommiddle.Controls.Add(this.btnClear);
            this.pnlbottommiddle.Controls.Add(this.btnClearchar);
            this.pnlbottommiddle.Controls.Add(this.pboxBbList);
            this.pnlbottommiddle.Controls.Add(this.pboxSave);
            this.pnlbottommiddle.Controls.Add(this.btnrule);
            this.pnlbottommiddle.Controls.Add(this.btnsanjiao);
            this.pnlbottommiddle.Controls.Add(this.btnliangjiaoqi);
            this.pnlbottommiddle.Controls.Add(this.btnpen);
            this.pnlbottommiddle.Controls.Add(this.btnbanca);
            this.pnlbottommiddle.Location = new System.Drawing.Point(60, 504);
            this.pnlbottommiddle.Name = "pnlbottommiddle";
            this.pnlbottommiddle.Size = new System.Drawing.Size(510, 100);
            this.pnlbottommiddle.TabIndex = 20;
            // 
            // btnpenNew
            // 
            this.btnpenNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnpenNew.BackColor = System.Drawing.Color.Transparent;
            this.btnpenNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpenNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnpenNew.DisenabledImage = null;
            this.btnpenNew.DownImage = null;
            this.btnpenNew.HoverImage = null;
            this.btnpenNew.Location = new System.Drawing.Point(154, 39);
            this.btnpenNew.Mode = false;
            this.btnpenNew.Name = "btnpenNew";
            this.btnpenNew.NormalImage = null;
            this.btnpenNew.Selected = false;
            this.btnpenNew.SelectedImage = null;
            this.btnpenNew.Size = new System.Drawing.Size(53, 37);
            this.btnpenNew.TabIndex = 17;
            this.btnpenNew.TabStop = false;
            // 
            // btnThum
            // 
            this.btnThum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnThum.BackColor = System.Drawing.Color.Transparent;
            this.btnThum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnThum.IsSelected = false;
            this.btnThum.Location = new System.Drawing.Point(354, 4);
            this.btnThum.Name = "btnThum";
            this.btnThum.Size = new System.Drawing.Size(73, 73);
            this.btnThum.TabIndex = 16;
            this.btnThum.TabStop = false;
            this.btnThum.Text = "pictureButtonEx2";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.IsSelected = false;
            this.btnSave.Location = new System.Drawing.Point(290, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 68);
            this.btnSave.TabIndex = 15;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "pictureButtonEx2";
            // 
            // btnList
            // 
            this.btnList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            this.btnList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnList.IsSelected = false;
            this.btnList.Location = new System.Drawing.Point(427, 7);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(67, 71);
            this.btnList.TabIndex = 14;
            this.btnList.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.IsSelected = false;
            this.btnClear.Location = new System.Drawing.Point(231, -2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(59, 83);
            this.btnClear.TabIndex = 12;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "pictureButtonEx2";
            // 
            // btnClearchar
            // 
            this.btnClearchar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearchar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearchar.DisenabledImage = null;
            this.btnClearchar.DownImage = null;
            this.btnClearchar.HoverImage = null;
            this.btnClearchar.Location = new System.Drawing.Point(13, 67);
            this.btnClearchar.Mode = false;
            this.btnClearchar.Name = "btnClearchar";
            this.btnClearchar.NormalImage = null;
            this.btnClearchar.Selected = false;
            this.btnClearchar.SelectedImage = null;
            this.btnClearchar.Size = new System.Drawing.Size(35, 19);
            this.btnClearchar.TabIndex = 1;
            this.btnClearchar.TabStop = false;
            this.btnClearchar.Text = "pictureButtonEx1";
            this.btnClearchar.Visible = false;
            // 
            // pboxBbList
            // 
            this.pboxBbList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxBbList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxBbList.DisenabledImage = null;
            this.pboxBbList.DownImage = null;
            this.pboxBbList.HoverImage = null;
            this.pboxBbList.Location = new System.Drawing.Point(268, 46);
            this.pboxBbList.Mode = false;
            this.pboxBbList.Name = "pboxBbList";
            this.pboxBbList.NormalImage = null;
            this.pboxBbList.Selected = false;
            this.pboxBbList.SelectedImage = null;
            this.pboxBbList.Size = new System.Drawing.Size(35, 19);
            this.pboxBbList.TabIndex = 9;
            this.pboxBbList.TabStop = false;
            this.pboxBbList.Text = "列表";
            this.pboxBbList.Visible = false;
            // 
            // pboxSave
            // 
            this.pboxSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pboxSave.DisenabledImage = null;
            this.pboxSave.DownImage = null;
            this.pboxSave.HoverImage = null;
            this.pboxSave.Location = new System.Drawing.Point(454, 21);
            this.pboxSave.Mode = false;
            this.pboxSave.Name = "pboxSave";
            this.pboxSave.NormalImage = null;
            this.pboxSave.Selected = false;
            this.pboxSave.SelectedImage = null;
            this.pboxSave.Size = new System.Drawing.Size(35, 19);
            this.pboxSave.TabIndex = 7;
            this.pboxSave.TabStop = false;
            this.pboxSave.Text = "保存";
            this.pboxSave.Visible = false;
            // 
            // btnrule
            // 
            this.btnrule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnrule.BackColor = System.Drawing.Color.Transparent;
            this.btnrule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnrule.IsSelected = false;
            this.btnrule.Location = new System.Drawing.Point(231, 29);
            this.btnrule.Name = "btnrule";
            this.btnrule.Size = new System.Drawing.Size(88, 46);
            this.btnrule.TabIndex = 4;
            this.btnrule.TabStop = false;
            this.btnrule.Text = "pictureButtonEx1";
            this.btnrule.Visible = false;
            // 
            // btnsanjiao
            // 
            this.btnsanjiao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnsanjiao.BackColor = System.Drawing.Color.Transparent;
            this.btnsanjiao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnsanjiao.IsSelected = false;
            this.btnsanjiao.Location = new System.Drawing.Point(319, 9);
            this.btnsanjiao.Name = "btnsanjiao";
            this.btnsanjiao.Size = new System.Drawing.Size(78, 66);
            this.btnsanjiao.TabIndex = 5;
            this.btnsanjiao.TabStop = false;
            this.btnsanjiao.Text = "pictureButtonEx2";
            this.btnsanjiao.Visible = false;
            // 
            // btnliangjiaoqi
            // 
            this.btnliangjiaoqi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnliangjiaoqi.BackColor = System.Drawing.Color.Transparent;
            this.btnliangjiaoqi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnliangjiaoqi.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnliangjiaoqi.IsSelected = false;
            this.btnliangjiaoqi.Location = new System.Drawing.Point(397, 15);
            this.btnliangjiaoqi.Name = "btnliangjiaoqi";
            this.btnliangjiaoqi.Size = new System.Drawing.Size(90, 60);
            this.btnliangjiaoqi.TabIndex = 6;
            this.btnliangjiaoqi.TabStop = false;
            this.btnliangjiaoqi.Text = "pictureButtonEx3";
            this.btnliangjiaoqi.Visible = false;
            // 
            // btnpen
            // 
            this.btnpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnpen.BackColor = System.Drawing.Color.Transparent;
            this.btnpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnpen.DisenabledImage = null;
            this.btnpen.DownImage = null;
            this.btnpen.HoverImage = null;
            this.btnpen.Location = new System.Drawing.Point(79, 39);
            this.btnpen.Mode = false;
            this.btnpen.Name = "btnpen";
            this.btnpen.NormalImage = null;
            this.btnpen.Selected = false;
            this.btnpen.SelectedImage = null;
            this.btnpen.Size = new System.Drawing.Size(53, 37);
            this.btnpen.TabIndex = 3;
            this.btnpen.TabStop = false;
            // 
            // btnbanca
            // 
            this.btnbanca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnbanca.BackColor = System.Drawing.Color.Transparent;
            this.btnbanca.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnbanca.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnbanca.DisenabledImage = null;
            this.btnbanca.DownImage = null;
            this.btnbanca.HoverImage = null;
            this.btnbanca.Location = new System.Drawing.Point(1, 18);
            this.btnbanca.Mode = false;
            this.btnbanca.Name = "btnbanca";
            this.btnbanca.NormalImage = null;
            this.btnbanca.Selected = false;
            this.btnbanca.SelectedImage = null;
            this.btnbanca.Size = new System.Drawing.Size(78, 64);
            this.btnbanca.TabIndex = 2;
            this.btnbanca.TabStop = false;
            // 
            // pnlFanYe
            // 
            this.pnlFanYe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFanYe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.pnlFanYe.Controls.Add(this.btnnext);
            this.pnlFanYe.Controls.Add(this.btnPro);
            this.pnlFanYe.Location = new System.Drawing.Point(798, 388);
            this.pnlFanYe.Name = "pnlFanYe";
            this.pnlFanYe.Size = new System.Drawing.Size(58, 114);
            this.pnlFanYe.TabIndex = 22;
            // 
            // btnnext
            // 
            this.btnnext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnnext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.btnnext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnnext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnnext.DisenabledImage = null;
            this.btnnext.DownImage = null;
            this.btnnext.HoverImage = null;
            this.btnnext.Location = new System.Drawing.Point(14, 65);
            this.btnnext.Mode = false;
            this.btnnext.Name = "btnnext";
            this.btnnext.NormalImage = null;
            this.btnnext.Selected = false;
            this.btnnext.SelectedImage = null;
            this.btnnext.Size = new System.Drawing.Size(30, 30);
            this.btnnext.TabIndex = 17;
            this.btnnext.TabStop = false;
            // 
            // btnPro
            // 
            this.btnPro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.btnPro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPro.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPro.DisenabledImage = null;
            this.btnPro.DownImage = null;
            this.btnPro.HoverImage = null;
            this.btnPro.Location = new System.Drawing.Point(14, 16);
            this.btnPro.Mode = false;
            this.btnPro.Name = "btnPro";
            this.btnPro.NormalImage = null;
            this.btnPro.Selected = false;
            this.btnPro.SelectedImage = null;
            this.btnPro.Size = new System.Drawing.Size(30, 30);
            this.btnPro.TabIndex = 16;
            this.btnPro.TabStop = false;
            // 
            // pnlFanYeLeft
            // 
            this.pnlFanYeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFanYeLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.pnlFanYeLeft.Controls.Add(this.btnnextLeft);
            this.pnlFanYeLeft.Controls.Add(this.btnProLeft);
            this.pnlFanYeLeft.Location = new System.Drawing.Point(45, 388);
            this.pnlFanYeLeft.Name = "pnlFanYeLeft";
            this.pnlFanYeLeft.Size = new System.Drawing.Size(58, 114);
            this.pnlFanYeLeft.TabIndex = 22;
            // 
            // btnnextLeft
            // 
            this.btnnextLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnnextLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.btnnextLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnnextLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnnextLeft.DisenabledImage = null;
            this.btnnextLeft.DownImage = null;
            this.btnnextLeft.HoverImage = null;
            this.btnnextLeft.Location = new System.Drawing.Point(14, 65);
            this.btnnextLeft.Mode = false;
            this.btnnextLeft.Name = "btnnextLeft";
            this.btnnextLeft.NormalImage = null;
            this.btnnextLeft.Selected = false;
            this.btnnextLeft.SelectedImage = null;
            this.btnnextLeft.Size = new System.Drawing.Size(30, 30);
            this.btnnextLeft.TabIndex = 17;
            this.btnnextLeft.TabStop = false;
            // 
            // btnProLeft
            // 
            this.btnProLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.btnProLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProLeft.DisenabledImage = null;
            this.btnProLeft.DownImage = null;
            this.btnProLeft.HoverImage = null;
            this.btnProLeft.Location = new System.Drawing.Point(14, 16);
            this.btnProLeft.Mode = false;
            this.btnProLeft.Name = "btnProLeft";
            this.btnProLeft.NormalImage = null;
            this.btnProLeft.Selected = false;
            this.btnProLeft.SelectedImage = null;
            this.btnProLeft.Size = new System.Drawing.Size(30, 30);
            this.btnProLeft.TabIndex = 16;
            this.btnProLeft.TabStop = false;
            // 
            // pnlcontent
            // 
            this.pnlcontent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontent.Controls.Add(this.pnlbottommiddle);
            this.pnlcontent.Controls.Add(this._mainpnl);
            this.pnlcontent.Controls.Add(this.panel1);
            this.pnlcontent.Controls.Add(this.pboxbottomright);
            this.pnlcontent.Controls.Add(this.pboxTopleft);
            this.pnlcontent.Controls.Add(this.pboxrightmiddle);
            this.pnlcontent.Controls.Add(this.pboxTopmiddle);
            this.pnlcontent.Controls.Add(this.pboxTopright);
            this.pnlcontent.Controls.Add(this.pboxbottomleft);
            this.pnlcontent.Controls.Add(this.pboxleftmiddle);
            this.pnlcontent.Location = new System.Drawing.Point(0, 0);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Size = new System.Drawing.Size(900, 600);
            this.pnlcontent.TabIndex = 23;
            // 
            // _mainpnl
            // 
            this._mainpnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._mainpnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this._mainpnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._mainpnl.Controls.Add(this.label1);
            this._mainpnl.Location = new System.Drawing.Point(34, 48);
            this._mainpnl.Name = "_mainpnl";
            this._mainpnl.Size = new System.Drawing.Size(827, 509);
            this._mainpnl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(670, 495);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // pnlThum
            // 
            this.pnlThum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlThum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.pnlThum.Controls.Add(this.pboxbottom);
            this.pnlThum.Controls.Add(this.pboxright);
            this.pnlThum.Location = new System.Drawing.Point(33, 51);
            this.pnlThum.Name = "pnlThum";
            this.pnlThum.Size = new System.Drawing.Size(146, 450);
            this.pnlThum.TabIndex = 23;
            this.pnlThum.Visible = false;
            // 
            // pboxbottom
            // 
            this.pboxbottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxbottom.Location = new System.Drawing.Point(3, 443);
            this.pboxbottom.Name = "pboxbottom";
            this.pboxbottom.Size = new System.Drawing.Size(139, 6);
            this.pboxbottom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxbottom.TabIndex = 6;
            this.pboxbottom.TabStop = false;
            // 
            // pboxright
            // 
            this.pboxright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pboxright.Location = new System.Drawing.Point(140, 5);
            this.pboxright.Name = "pboxright";
            this.pboxright.Size = new System.Drawing.Size(6, 430);
            this.pboxright.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxright.TabIndex = 5;
            this.pboxright.TabStop = false;
            // 
            // _pboxCurrer
            // 
            this._pboxCurrer.BackColor = System.Drawing.Color.Transparent;
            this._pboxCurrer.Location = new System.Drawing.Point(133, 136);
            this._pboxCurrer.Name = "_pboxCurrer";
            this._pboxCurrer.Size = new System.Drawing.Size(174, 174);
            this._pboxCurrer.TabIndex = 23;
            this._pboxCurrer.TabStop = false;
            this._pboxCurrer.Visible = false;
            // 
            // pictureButtonEx6
            // 
            this.pictureButtonEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonEx6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureButtonEx6.DisenabledImage = null;
            this.pictureButtonEx6.DownImage = null;
            this.pictureButtonEx6.HoverImage = null;
            this.pictureButtonEx6.Location = new System.Drawing.Point(729, 427);
            this.pictureButtonEx6.Mode = false;
            this.pictureButtonEx6.Name = "pictureButtonEx6";
            this.pictureButtonEx6.NormalImage = null;
            this.pictureButtonEx6.Selected = false;
            this.pictureButtonEx6.SelectedImage = null;
            this.pictureButtonEx6.Size = new System.Drawing.Size(35, 19);
            this.pictureButtonEx6.TabIndex = 12;
            this.pictureButtonEx6.TabStop = false;
            this.pictureButtonEx6.Text = "下一页";
            // 
            // pictureButtonEx5
            // 
            this.pictureButtonEx5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonEx5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureButtonEx5.DisenabledImage = null;
            this.pictureButtonEx5.DownImage = null;
            this.pictureButtonEx5.HoverImage = null;
            this.pictureButtonEx5.Location = new System.Drawing.Point(729, 480);
            this.pictureButtonEx5.Mode = false;
            this.pictureButtonEx5.Name = "pictureButtonEx5";
            this.pictureButtonEx5.NormalImage = null;
            this.pictureButtonEx5.Selected = false;
            this.pictureButtonEx5.SelectedImage = null;
            this.pictureButtonEx5.Size = new System.Drawing.Size(35, 19);
            this.pictureButtonEx5.TabIndex = 12;
            this.pictureButtonEx5.TabStop = false;
            this.pictureButtonEx5.Text = "上一页";
            // 
            // btnSet1
            // 
            this.btnSet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSet1.BackColor = System.Drawing.Color.Transparent;
            this.btnSet1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSet1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSet1.DisenabledImage = null;
            this.btnSet1.DownImage = null;
            this.btnSet1.HoverImage = null;
            this.btnSet1.Location = new System.Drawing.Point(130, 49);
            this.btnSet1.Mode = false;
            this.btnSet1.Name = "btnSet1";
            this.btnSet1.NormalImage = null;
            this.btnSet1.Selected = false;
            this.btnSet1.SelectedImage = null;
            this.btnSet1.Size = new System.Drawing.Size(20, 16);
            this.btnSet1.TabIndex = 19;
            this.btnSet1.TabStop = false;
            this.btnSet1.Tag = "0";
            // 
            // btnset2
            // 
            this.btnset2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnset2.BackColor = System.Drawing.Color.Transparent;
            this.btnset2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnset2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnset2.DisenabledImage = null;
            this.btnset2.DownImage = null;
            this.btnset2.HoverImage = null;
            this.btnset2.Location = new System.Drawing.Point(204, 49);
            this.btnset2.Mode = false;
            this.btnset2.Name = "btnset2";
            this.btnset2.NormalImage = null;
            this.btnset2.Selected = false;
            this.btnset2.SelectedImage = null;
            this.btnset2.Size = new System.Drawing.Size(20, 16);
            this.btnset2.TabIndex = 20;
            this.btnset2.TabStop = false;
            this.btnset2.Tag = "1";
            // 
            // FrmBlackbord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(114)))), ((int)(((byte)(93)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this._pboxCurrer);
            this.Controls.Add(this.pnlThum);
            this.Controls.Add(this.pnlFanYe);
            this.Controls.Add(this.pnlFanYeLeft);
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.pictureButtonEx6);
            this.Controls.Add(this.pictureButtonEx5);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmBlackbord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "黑板";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottomright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxrightmiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTopright)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlclose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtnmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTopleft)).EndInit();
            this.pboxTopmiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottomleft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxleftmiddle)).EndInit();
            this.pnlbottommiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnpenNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearchar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxBbList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnbanca)).EndInit();
            this.pnlFanYe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnnext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPro)).EndInit();
            this.pnlFanYeLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnnextLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProLeft)).EndInit();
            this.pnlcontent.ResumeLayout(false);
            this.pnlThum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pboxCurrer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonEx6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonEx5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnset2)).EndInit();
            this._mainpnl.ResumeLayout(false);
            this._mainpnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
