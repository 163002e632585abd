using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.ModelService.ResAction
{
    partial class FrmPreView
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbtnLocalopen = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.useBtn = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.closeBtn = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CtrlPanel = new System.Windows.Forms.Panel();
            this.infoLbl = new System.Windows.Forms.Label();
            this.processPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtnLocalopen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.CtrlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processPic)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(764, 12);
            this.pbxClose.Margin = new System.Windows.Forms.Padding(2);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(751, 0);
            this.pspliter.Margin = new System.Windows.Forms.Padding(2);
            this.pspliter.Size = new System.Drawing.Size(14, 425);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(222, 241, 255);
            this.panel1.Controls.Add(this.pbtnLocalopen);
            this.panel1.Controls.Add(this.useBtn);
            this.panel1.Controls.Add(this.closeBtn);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(2, 562);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(796, 35);
            this.panel1.TabIndex = 3;
            // 
            // pbtnLocalopen
            // 
            this.pbtnLocalopen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtnLocalopen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtnLocalopen.DisenabledImage = null;
            this.pbtnLocalopen.DownImage = null;
            this.pbtnLocalopen.HoverImage = null;
            this.pbtnLocalopen.Location = new System.Drawing.Point(570, 5);
            this.pbtnLocalopen.Mode = false;
            this.pbtnLocalopen.Name = "pbtnLocalopen";
            this.pbtnLocalopen.NormalImage = null;
            this.pbtnLocalopen.Selected = false;
            this.pbtnLocalopen.SelectedImage = null;
            this.pbtnLocalopen.Size = new System.Drawing.Size(66, 25);
            this.pbtnLocalopen.TabIndex = 7;
            this.pbtnLocalopen.TabStop = false;
            this.pbtnLocalopen.Text = "本地打开";
            this.pbtnLocalopen.Visible = false;
            this.pbtnLocalopen.Click += new System.EventHandler(this.pbtnLocalopen_Click);
            // 
            // useBtn
            // 
            this.useBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.useBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.useBtn.DisenabledImage = null;
            this.useBtn.DownImage = null;
            this.useBtn.Enabled = false;
            this.useBtn.HoverImage = null;
            this.useBtn.Location = new System.Drawing.Point(716, 5);
            this.useBtn.Mode = false;
            this.useBtn.Name = "useBtn";
            this.useBtn.NormalImage = null;
            this.useBtn.Selected = false;
            this.useBtn.SelectedImage = null;
            this.useBtn.Size = new System.Drawing.Size(66, 25);
            this.useBtn.TabIndex = 6;
            this.useBtn.TabStop = false;
            this.useBtn.Text = "使 用";
            this.useBtn.Click += new System.EventHandler(this.useBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closeBtn.DisenabledImage = null;
            this.closeBtn.DownImage = null;
            this.closeBtn.HoverImage = null;
            this.closeBtn.Location = new System.Drawing.Point(644, 5);
            this.closeBtn.Mode = false;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImage = null;
            this.closeBtn.Selected = false;
            this.closeBtn.SelectedImage = null;
            this.closeBtn.Size = new System.Drawing.Size(66, 25);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.TabStop = false;
            this.closeBtn.Text = "关 闭";
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(79, 80, 84);
            this.label4.Location = new System.Drawing.Point(214, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "未知";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(79, 80, 84);
            this.label3.Location = new System.Drawing.Point(155, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "下载次数:";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(79, 80, 84);
            this.label2.Location = new System.Drawing.Point(58, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "未知";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(79, 80, 84);
            this.label1.Location = new System.Drawing.Point(25, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "来源:";
            this.label1.Visible = false;
            // 
            // CtrlPanel
            // 
            this.CtrlPanel.Controls.Add(this.infoLbl);
            this.CtrlPanel.Controls.Add(this.processPic);
            this.CtrlPanel.Location = new System.Drawing.Point(28, 52);
            this.CtrlPanel.Name = "CtrlPanel";
            this.CtrlPanel.Size = new System.Drawing.Size(745, 482);
            this.CtrlPanel.TabIndex = 4;
            // 
            // infoLbl
            // 
            this.infoLbl.AutoSize = true;
            this.infoLbl.Location = new System.Drawing.Point(286, 263);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new System.Drawing.Size(155, 12);
            this.infoLbl.TabIndex = 1;
            this.infoLbl.Text = "正在载入资源,请稍后......";
            // 
            // processPic
            // 
            this.processPic.Location = new System.Drawing.Point(352, 206);
            this.processPic.Name = "processPic";
            this.processPic.Size = new System.Drawing.Size(40, 39);
            this.processPic.TabIndex = 0;
            this.processPic.TabStop = false;
            // 
            // FrmPreView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 612);
            this.Controls.Add(this.CtrlPanel);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmPreView";
            this.Text = "Form1";
            this.TopMost = false;
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.CtrlPanel, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtnLocalopen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.CtrlPanel.ResumeLayout(false);
            this.CtrlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel CtrlPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PictureButtonEx useBtn;
        private PictureButtonEx closeBtn;
        private System.Windows.Forms.PictureBox processPic;
        private System.Windows.Forms.Label infoLbl;
        private PictureButtonEx pbtnLocalopen;
    }
}
