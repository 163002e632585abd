namespace DorlaTo.Read.ResourceBranch
{
    partial class FrmResourceElvira2x
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            UnRegistor();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pageCtrl = new DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl();
            this.localBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.publicBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.shareBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.selectAllChk = new DorlaTo.Read.Controls.CustomCheckBox.CheckBox();
            this.hideBtn = new System.Windows.Forms.Label();
            this.deleteBtn = new System.Windows.Forms.Label();
            this.uploadBtn = new System.Windows.Forms.Label();
            this.searchBox = new DorlaTo.Read.Controls.CustomTextBox();
            this.searchBtn = new DorlaTo.Read.Controls.CustomButton.ThreeTypeButton(this.components);
            this.synchronizationBtn = new System.Windows.Forms.Label();
            this.listCmb = new DorlaTo.Read.Controls.ComboxEx();
            this.listBtn = new DorlaTo.Read.Controls.CustomButton.ThreeTypeButton(this.components);
            this.btnMyYun = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publicBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shareBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMyYun)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(400, 9);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pageCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pageCtrl.Count = 1;
            this.pageCtrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageCtrl.Index = 1;
            this.pageCtrl.Location = new System.Drawing.Point(105, 529);
            this.pageCtrl.Margin = new System.Windows.Forms.Padding(2);
            this.pageCtrl.MaxDisplayPage = 3;
            this.pageCtrl.Name = "pageCtrl";
            this.pageCtrl.Size = new System.Drawing.Size(189, 25);
            this.pageCtrl.TabIndex = 9;
            // 
            // localBtn
            // 
            this.localBtn.BackColor = System.Drawing.Color.Transparent;
            this.localBtn.DisplayUnderline = true;
            this.localBtn.GroupId = "1";
            this.localBtn.Label = "本地资源";
            this.localBtn.Location = new System.Drawing.Point(0, 45);
            this.localBtn.Margin = new System.Windows.Forms.Padding(2);
            this.localBtn.Name = "localBtn";
            this.localBtn.NormalImage = null;
            this.localBtn.Selected = false;
            this.localBtn.SelectedImage = null;
            this.localBtn.Size = new System.Drawing.Size(93, 30);
            this.localBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.localBtn.TabIndex = 10;
            this.localBtn.TabStop = false;
            // 
            // publicBtn
            // 
            this.publicBtn.BackColor = System.Drawing.Color.Transparent;
            this.publicBtn.DisplayUnderline = true;
            this.publicBtn.GroupId = "1";
            this.publicBtn.Label = "同步资源";
            this.publicBtn.Location = new System.Drawing.Point(182, 45);
            this.publicBtn.Margin = new System.Windows.Forms.Padding(2);
            this.publicBtn.Name = "publicBtn";
            this.publicBtn.NormalImage = null;
            this.publicBtn.Selected = false;
            this.publicBtn.SelectedImage = null;
            this.publicBtn.Size = new System.Drawing.Size(93, 30);
            this.publicBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.publicBtn.TabIndex = 11;
            this.publicBtn.TabStop = false;
            // 
            // shareBtn
            // 
            this.shareBtn.BackColor = System.Drawing.Color.Transparent;
            this.shareBtn.DisplayUnderline = true;
            this.shareBtn.GroupId = "1";
            this.shareBtn.Label = "共建共享资源";
            this.shareBtn.Location = new System.Drawing.Point(275, 45);
            this.shareBtn.Margin = new System.Windows.Forms.Padding(2);
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.NormalImage = null;
            this.shareBtn.Selected = false;
            this.shareBtn.SelectedImage = null;
            this.shareBtn.Size = new System.Drawing.Size(118, 30);
            this.shareBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.shareBtn.TabIndex = 13;
            this.shareBtn.TabStop = false;
            // 
            // selectAllChk
            // 
            this.selectAllChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectAllChk.Checked = false;
            this.selectAllChk.Label = "全选";
            this.selectAllChk.Location = new System.Drawing.Point(20, 500);
            this.selectAllChk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.selectAllChk.Name = "selectAllChk";
            this.selectAllChk.Size = new System.Drawing.Size(62, 20);
            this.selectAllChk.TabIndex = 14;
            // 
            // hideBtn
            // 
            this.hideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hideBtn.AutoSize = true;
            this.hideBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.hideBtn.Location = new System.Drawing.Point(374, 500);
            this.hideBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.Size = new System.Drawing.Size(29, 12);
            this.hideBtn.TabIndex = 15;
            this.hideBtn.Text = "隐藏";
            // 
            // deleteBtn
            // 
            this.deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteBtn.AutoSize = true;
            this.deleteBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.deleteBtn.Location = new System.Drawing.Point(323, 500);
            this.deleteBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(29, 12);
            this.deleteBtn.TabIndex = 16;
            this.deleteBtn.Text = "删除";
            // 
            // uploadBtn
            // 
            this.uploadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadBtn.AutoSize = true;
            this.uploadBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.uploadBtn.Location = new System.Drawing.Point(221, 500);
            this.uploadBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(29, 12);
            this.uploadBtn.TabIndex = 19;
            this.uploadBtn.Text = "上传";
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.Color.Transparent;
            this.searchBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchBox.Location = new System.Drawing.Point(190, 9);
            this.searchBox.Margin = new System.Windows.Forms.Padding(2);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(172, 27);
            this.searchBox.TabIndex = 20;
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchBtn.DownImage = null;
            this.searchBtn.Label = "";
            this.searchBtn.Location = new System.Drawing.Point(362, 9);
            this.searchBtn.Margin = new System.Windows.Forms.Padding(2);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.NormalImage = null;
            this.searchBtn.OverImage = null;
            this.searchBtn.Size = new System.Drawing.Size(32, 27);
            this.searchBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.searchBtn.TabIndex = 21;
            this.searchBtn.TabStop = false;
            // 
            // synchronizationBtn
            // 
            this.synchronizationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.synchronizationBtn.AutoSize = true;
            this.synchronizationBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.synchronizationBtn.Location = new System.Drawing.Point(272, 500);
            this.synchronizationBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.synchronizationBtn.Name = "synchronizationBtn";
            this.synchronizationBtn.Size = new System.Drawing.Size(29, 12);
            this.synchronizationBtn.TabIndex = 22;
            this.synchronizationBtn.Text = "同步";
            // 
            // listCmb
            // 
            this.listCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listCmb.BackColor = System.Drawing.Color.Transparent;
            this.listCmb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.listCmb.Location = new System.Drawing.Point(118, 9);
            this.listCmb.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.listCmb.Mediatype = null;
            this.listCmb.Name = "listCmb";
            this.listCmb.Size = new System.Drawing.Size(43, 27);
            this.listCmb.TabIndex = 23;
            // 
            // listBtn
            // 
            this.listBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listBtn.BackColor = System.Drawing.Color.Transparent;
            this.listBtn.DownImage = null;
            this.listBtn.Label = "";
            this.listBtn.Location = new System.Drawing.Point(158, 9);
            this.listBtn.Margin = new System.Windows.Forms.Padding(2);
            this.listBtn.Name = "listBtn";
            this.listBtn.NormalImage = null;
            this.listBtn.OverImage = null;
            this.listBtn.Size = new System.Drawing.Size(32, 27);
            this.listBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.listBtn.TabIndex = 24;
            this.listBtn.TabStop = false;
            // 
            // btnMyYun
            // 
            this.btnMyYun.BackColor = System.Drawing.Color.Transparent;
            this.btnMyYun.DisplayUnderline = true;
            this.btnMyYun.GroupId = "1";
            this.btnMyYun.Label = "我的云盘";
            this.btnMyYun.Location = new System.Drawing.Point(93, 45);
            this.btnMyYun.Margin = new System.Windows.Forms.Padding(2);
            this.btnMyYun.Name = "btnMyYun";
            this.btnMyYun.NormalImage = null;
            this.btnMyYun.Selected = false;
            this.btnMyYun.SelectedImage = null;
            this.btnMyYun.Size = new System.Drawing.Size(93, 30);
            this.btnMyYun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMyYun.TabIndex = 25;
            this.btnMyYun.TabStop = false;
            // 
            // FrmResourceElvira2x
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 565);
            this.Controls.Add(this.btnMyYun);
            this.Controls.Add(this.listBtn);
            this.Controls.Add(this.listCmb);
            this.Controls.Add(this.synchronizationBtn);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.uploadBtn);
            this.Controls.Add(this.selectAllChk);
            this.Controls.Add(this.deleteBtn);
            this.Controls.Add(this.hideBtn);
            this.Controls.Add(this.publicBtn);
            this.Controls.Add(this.localBtn);
            this.Controls.Add(this.shareBtn);
            this.Controls.Add(this.pageCtrl);
            this.Name = "FrmResourceElvira2x";
            this.ShowInTaskbar = false;
            this.Text = "FrmResource";
            this.Controls.SetChildIndex(this.pageCtrl, 0);
            this.Controls.SetChildIndex(this.shareBtn, 0);
            this.Controls.SetChildIndex(this.localBtn, 0);
            this.Controls.SetChildIndex(this.publicBtn, 0);
            this.Controls.SetChildIndex(this.hideBtn, 0);
            this.Controls.SetChildIndex(this.deleteBtn, 0);
            this.Controls.SetChildIndex(this.selectAllChk, 0);
            this.Controls.SetChildIndex(this.uploadBtn, 0);
            this.Controls.SetChildIndex(this.searchBox, 0);
            this.Controls.SetChildIndex(this.searchBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.synchronizationBtn, 0);
            this.Controls.SetChildIndex(this.listCmb, 0);
            this.Controls.SetChildIndex(this.listBtn, 0);
            this.Controls.SetChildIndex(this.btnMyYun, 0);
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publicBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shareBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMyYun)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl pageCtrl;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton localBtn;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton publicBtn;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton shareBtn;
        private DorlaTo.Read.Controls.CustomCheckBox.CheckBox selectAllChk;
        private System.Windows.Forms.Label hideBtn;
        private System.Windows.Forms.Label deleteBtn;
        private System.Windows.Forms.Label uploadBtn;
        private DorlaTo.Read.Controls.CustomTextBox searchBox;
        private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton searchBtn;
        private System.Windows.Forms.Label synchronizationBtn;
        private DorlaTo.Read.Controls.ComboxEx listCmb;
        private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton listBtn;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton btnMyYun;
    }
}
