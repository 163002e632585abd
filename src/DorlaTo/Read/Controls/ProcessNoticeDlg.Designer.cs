namespace DorlaTo.Read.Controls
{
    partial class ProcessNoticeDlg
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

        private void InitializeComponent()
        {
            this.msgLab = new System.Windows.Forms.Label();
            this.iconPic = new System.Windows.Forms.PictureBox();
            this.proBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).BeginInit();
            this.SuspendLayout();
            // 
            // msgLab
            // 
            this.msgLab.AutoSize = true;
            this.msgLab.Location = new System.Drawing.Point(128, 82);
            this.msgLab.Name = "msgLab";
            this.msgLab.Size = new System.Drawing.Size(41, 12);
            this.msgLab.TabIndex = 3;
            this.msgLab.Text = "label1";
            // 
            // iconPic
            // 
            this.iconPic.Location = new System.Drawing.Point(37, 62);
            this.iconPic.Name = "iconPic";
            this.iconPic.Size = new System.Drawing.Size(48, 50);
            this.iconPic.TabIndex = 4;
            this.iconPic.TabStop = false;
            // 
            // proBar
            // 
            this.proBar.Location = new System.Drawing.Point(36, 133);
            this.proBar.MarqueeAnimationSpeed = 50;
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(227, 21);
            this.proBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.proBar.TabIndex = 5;
            this.proBar.Value = 100;
            // 
            // ProcessNoticeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(298, 191);
            this.Controls.Add(this.proBar);
            this.Controls.Add(this.iconPic);
            this.Controls.Add(this.msgLab);
            this.Name = "ProcessNoticeDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.msgLab, 0);
            this.Controls.SetChildIndex(this.iconPic, 0);
            this.Controls.SetChildIndex(this.proBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label msgLab;
        private System.Windows.Forms.PictureBox iconPic;
        private System.Windows.Forms.ProgressBar proBar;
    }
}
