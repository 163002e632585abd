namespace DorlaTo.PersonalCenter
{
    partial class UploadItem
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
            this.statusicon = new System.Windows.Forms.PictureBox();
            this.titlelab = new System.Windows.Forms.Label();
            this.alarmlab = new System.Windows.Forms.Label();
            this.deletelab = new System.Windows.Forms.Label();
            this.stoplab = new System.Windows.Forms.Label();
            this.speedlab = new System.Windows.Forms.Label();
            this.speedTxtLab = new System.Windows.Forms.Label();
            this.probar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.statusicon)).BeginInit();
            this.SuspendLayout();
            // 
            // statusicon
            // 
            this.statusicon.Location = new System.Drawing.Point(33, 6);
            this.statusicon.Name = "statusicon";
            this.statusicon.Size = new System.Drawing.Size(18, 19);
            this.statusicon.TabIndex = 0;
            this.statusicon.TabStop = false;
            // 
            // titlelab
            // 
            this.titlelab.AutoEllipsis = true;
            this.titlelab.Location = new System.Drawing.Point(63, 9);
            this.titlelab.Name = "titlelab";
            this.titlelab.Size = new System.Drawing.Size(263, 12);
            this.titlelab.TabIndex = 1;
            // 
            // alarmlab
            // 
            this.alarmlab.AutoSize = true;
            this.alarmlab.ForeColor = System.Drawing.Color.Red;
            this.alarmlab.Location = new System.Drawing.Point(63, 28);
            this.alarmlab.Name = "alarmlab";
            this.alarmlab.Size = new System.Drawing.Size(41, 12);
            this.alarmlab.TabIndex = 2;
            this.alarmlab.Text = "label2";
            // 
            // deletelab
            // 
            this.deletelab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deletelab.AutoSize = true;
            this.deletelab.Font = new System.Drawing.Font("宋体", 9F);
            this.deletelab.ForeColor = System.Drawing.Color.FromArgb(14, 99, 175);
            this.deletelab.Location = new System.Drawing.Point(481, 9);
            this.deletelab.Name = "deletelab";
            this.deletelab.Size = new System.Drawing.Size(29, 12);
            this.deletelab.TabIndex = 3;
            this.deletelab.Text = "删除";
            this.deletelab.Click += new System.EventHandler(this.deletelab_Click);
            // 
            // stoplab
            // 
            this.stoplab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stoplab.AutoSize = true;
            this.stoplab.Font = new System.Drawing.Font("宋体", 9F);
            this.stoplab.ForeColor = System.Drawing.Color.FromArgb(14, 99, 175);
            this.stoplab.Location = new System.Drawing.Point(436, 9);
            this.stoplab.Name = "stoplab";
            this.stoplab.Size = new System.Drawing.Size(29, 12);
            this.stoplab.TabIndex = 4;
            this.stoplab.Text = "暂停";
            this.stoplab.Click += new System.EventHandler(this.stoplab_Click);
            // 
            // speedlab
            // 
            this.speedlab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speedlab.AutoSize = true;
            this.speedlab.Location = new System.Drawing.Point(481, 29);
            this.speedlab.Name = "speedlab";
            this.speedlab.Size = new System.Drawing.Size(0, 12);
            this.speedlab.TabIndex = 5;
            // 
            // speedTxtLab
            // 
            this.speedTxtLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speedTxtLab.AutoSize = true;
            this.speedTxtLab.Location = new System.Drawing.Point(436, 28);
            this.speedTxtLab.Name = "speedTxtLab";
            this.speedTxtLab.Size = new System.Drawing.Size(35, 12);
            this.speedTxtLab.TabIndex = 6;
            this.speedTxtLab.Text = "速度:";
            // 
            // probar
            // 
            this.probar.Location = new System.Drawing.Point(64, 27);
            this.probar.Name = "probar";
            this.probar.Size = new System.Drawing.Size(201, 13);
            this.probar.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 2);
            this.panel1.TabIndex = 8;
            // 
            // UploadItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.probar);
            this.Controls.Add(this.speedTxtLab);
            this.Controls.Add(this.speedlab);
            this.Controls.Add(this.stoplab);
            this.Controls.Add(this.deletelab);
            this.Controls.Add(this.alarmlab);
            this.Controls.Add(this.titlelab);
            this.Controls.Add(this.statusicon);
            this.Name = "UploadItem";
            this.Size = new System.Drawing.Size(543, 52);
            ((System.ComponentModel.ISupportInitialize)(this.statusicon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox statusicon;
        private System.Windows.Forms.Label titlelab;
        private System.Windows.Forms.Label alarmlab;
        private System.Windows.Forms.Label deletelab;
        private System.Windows.Forms.Label stoplab;
        private System.Windows.Forms.Label speedlab;
        private System.Windows.Forms.Label speedTxtLab;
        private System.Windows.Forms.ProgressBar probar;
        private System.Windows.Forms.Panel panel1;
    }
}
