namespace DorlaTo.Teach.View
{
    partial class FrmNetworkResWindow_aldadexzy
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.resultLab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.searchBtn = new System.Windows.Forms.Button();
            this.resContentTypeCombo = new System.Windows.Forms.ComboBox();
            this.titleTxt = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(226, 241, 254);
            this.panel1.Controls.Add(this.resultLab);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 24);
            this.panel1.TabIndex = 14;
            // 
            // resultLab
            // 
            this.resultLab.AutoSize = true;
            this.resultLab.BackColor = System.Drawing.Color.Transparent;
            this.resultLab.Location = new System.Drawing.Point(79, 6);
            this.resultLab.Name = "resultLab";
            this.resultLab.Size = new System.Drawing.Size(0, 12);
            this.resultLab.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 134);
            this.label2.Location = new System.Drawing.Point(13, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "搜索结果：";
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.searchBtn.Location = new System.Drawing.Point(520, 9);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(52, 23);
            this.searchBtn.TabIndex = 17;
            this.searchBtn.Text = "搜索";
            this.searchBtn.UseVisualStyleBackColor = true;
            this.searchBtn.Click += new System.EventHandler(this.searchBtn_Click);
            // 
            // resContentTypeCombo
            // 
            this.resContentTypeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.resContentTypeCombo.FormattingEnabled = true;
            this.resContentTypeCombo.Items.AddRange(new object[] {
            "教研组资源",
            "第三方资源",
            "共建共享资源",
            "我的云盘",
            "我的收藏",
            "区域资源"});
            this.resContentTypeCombo.Location = new System.Drawing.Point(429, 10);
            this.resContentTypeCombo.Name = "resContentTypeCombo";
            this.resContentTypeCombo.Size = new System.Drawing.Size(84, 20);
            this.resContentTypeCombo.TabIndex = 16;
            this.resContentTypeCombo.SelectedIndexChanged += new System.EventHandler(this.resContentTypeCombo_SelectedIndexChanged);
            // 
            // titleTxt
            // 
            this.titleTxt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.titleTxt.Location = new System.Drawing.Point(9, 10);
            this.titleTxt.Name = "titleTxt";
            this.titleTxt.Size = new System.Drawing.Size(413, 21);
            this.titleTxt.TabIndex = 15;
            this.titleTxt.Enter += new System.EventHandler(this.titleTxt_Enter);
            this.titleTxt.Leave += new System.EventHandler(this.titleTxt_Leave);
            // 
            // FrmNetworkResWindow_aldadexzy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(583, 262);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.resContentTypeCombo);
            this.Controls.Add(this.titleTxt);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.HideOnClose = true;
            this.Name = "FrmNetworkResWindow_aldadexzy";
            this.ShowIcon = false;
            this.Text = "网络资源窗口";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label resultLab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button searchBtn;
        private System.Windows.Forms.ComboBox resContentTypeCombo;
        private System.Windows.Forms.TextBox titleTxt;
    }
}
