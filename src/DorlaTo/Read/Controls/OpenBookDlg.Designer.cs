namespace DorlaTo.Read.Controls
{
    partial class OpenBookDlg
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
            this.picProcess = new System.Windows.Forms.PictureBox();
            this.labelPrompt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // picProcess
            // 
            this.picProcess.Location = new System.Drawing.Point(19, 14);
            this.picProcess.Name = "picProcess";
            this.picProcess.Size = new System.Drawing.Size(71, 69);
            this.picProcess.TabIndex = 0;
            this.picProcess.TabStop = false;
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPrompt.Location = new System.Drawing.Point(114, 39);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(152, 16);
            this.labelPrompt.TabIndex = 1;
            this.labelPrompt.Text = "正在打开书籍......";
            // 
            // OpenBookDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(285, 96);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.picProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OpenBookDlg";
            this.ShowInTaskbar = false;
            this.Text = "OpenBookDlg";
            ((System.ComponentModel.ISupportInitialize)(this.picProcess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picProcess;
        private System.Windows.Forms.Label labelPrompt;
    }
}
