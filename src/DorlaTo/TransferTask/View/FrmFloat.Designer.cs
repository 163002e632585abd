namespace DorlaTo.TransferTask.View
{
    partial class FrmFloat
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ScrollTimer = new System.Windows.Forms.Timer(this.components);
            this.DrawTimer = new System.Windows.Forms.Timer(this.components);
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.sTimer = new System.Windows.Forms.Timer(this.components);
            this.linkbtn = new System.Windows.Forms.Label();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Visible = false;
            // 
            // ScrollTimer
            // 
            this.ScrollTimer.Interval = 200;
            this.ScrollTimer.Tick += new System.EventHandler(this.ScrollTimer_Tick);
            // 
            // DrawTimer
            // 
            this.DrawTimer.Interval = 200;
            this.DrawTimer.Tick += new System.EventHandler(this.DrawTimer_Tick);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(68, 102);
            this.picIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(16, 16);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIcon.TabIndex = 46;
            this.picIcon.TabStop = false;
            this.picIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseDown);
            this.picIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseMove);
            this.picIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseUp);
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoEllipsis = true;
            this.lblCurrent.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrent.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCurrent.Location = new System.Drawing.Point(87, 96);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(166, 25);
            this.lblCurrent.TabIndex = 47;
            this.lblCurrent.Text = "当前下载任务";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseDown);
            this.lblCurrent.MouseEnter += new System.EventHandler(this.FrmFloat_MouseEnter);
            this.lblCurrent.MouseLeave += new System.EventHandler(this.FrmFloat_MouseLeave);
            this.lblCurrent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseMove);
            this.lblCurrent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseUp);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoEllipsis = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("宋体", 10F);
            this.lblSpeed.Location = new System.Drawing.Point(88, 154);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(75, 14);
            this.lblSpeed.TabIndex = 48;
            this.lblSpeed.Text = "0.0M/s";
            this.lblSpeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseDown);
            this.lblSpeed.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseMove);
            this.lblSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseUp);
            // 
            // sTimer
            // 
            this.sTimer.Interval = 8000;
            this.sTimer.Tick += new System.EventHandler(this.sTimer_Tick);
            // 
            // linkbtn
            // 
            this.linkbtn.AutoSize = true;
            this.linkbtn.BackColor = System.Drawing.Color.Transparent;
            this.linkbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkbtn.Font = new System.Drawing.Font("宋体", 10F);
            this.linkbtn.ForeColor = System.Drawing.Color.DarkOrange;
            this.linkbtn.Location = new System.Drawing.Point(190, 154);
            this.linkbtn.Name = "linkbtn";
            this.linkbtn.Size = new System.Drawing.Size(63, 14);
            this.linkbtn.TabIndex = 49;
            this.linkbtn.Text = "查看详细";
            this.linkbtn.Click += new System.EventHandler(this.linkbtn_Click);
            this.linkbtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseDown);
            this.linkbtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseMove);
            this.linkbtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseUp);
            // 
            // FrmFloat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.linkbtn);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.picIcon);
            this.Name = "FrmFloat";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmFloat";
            this.Load += new System.EventHandler(this.FrmFloat_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseDown);
            this.MouseEnter += new System.EventHandler(this.FrmFloat_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FrmFloat_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmFloat_MouseUp);
            this.Controls.SetChildIndex(this.picIcon, 0);
            this.Controls.SetChildIndex(this.lblCurrent, 0);
            this.Controls.SetChildIndex(this.lblSpeed, 0);
            this.Controls.SetChildIndex(this.linkbtn, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer ScrollTimer;
        private System.Windows.Forms.Timer DrawTimer;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Timer sTimer;
        private System.Windows.Forms.Label linkbtn;
    }
}
