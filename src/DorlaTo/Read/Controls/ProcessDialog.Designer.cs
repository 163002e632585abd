namespace DorlaTo.Read.Controls
{
    partial class ProcessDialog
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
            this.closePanel = new System.Windows.Forms.Panel();
            this.closeBtn = new System.Windows.Forms.Label();
            this.infolbl = new System.Windows.Forms.Label();
            this.process = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.closePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(316, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(303, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(304, 8);
            // 
            // closePanel
            // 
            this.closePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.closePanel.Controls.Add(this.closeBtn);
            this.closePanel.Location = new System.Drawing.Point(1, 131);
            this.closePanel.Name = "closePanel";
            this.closePanel.Size = new System.Drawing.Size(350, 27);
            this.closePanel.TabIndex = 5;
            // 
            // closeBtn
            // 
            this.closeBtn.AutoSize = true;
            this.closeBtn.Location = new System.Drawing.Point(157, 3);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(39, 20);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "关闭";
            // 
            // infolbl
            // 
            this.infolbl.AutoSize = true;
            this.infolbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.infolbl.Location = new System.Drawing.Point(130, 61);
            this.infolbl.Name = "infolbl";
            this.infolbl.Size = new System.Drawing.Size(93, 19);
            this.infolbl.TabIndex = 7;
            this.infolbl.Text = "正在同步下载";
            // 
            // process
            // 
            this.process.Location = new System.Drawing.Point(72, 92);
            this.process.Name = "process";
            this.process.Size = new System.Drawing.Size(209, 23);
            this.process.TabIndex = 9;
            // 
            // ProcessDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 173);
            this.Controls.Add(this.process);
            this.Controls.Add(this.infolbl);
            this.Controls.Add(this.closePanel);
            this.Name = "ProcessDialog";
            this.Text = "提示";
            this.Controls.SetChildIndex(this.closePanel, 0);
            this.Controls.SetChildIndex(this.infolbl, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.process, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.closePanel.ResumeLayout(false);
            this.closePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel closePanel;
        private System.Windows.Forms.Label infolbl;
        private System.Windows.Forms.Label closeBtn;
        private System.Windows.Forms.ProgressBar process;
    }
}
