namespace DorlaTo.BlackBord.views
{
    partial class FrmPenSet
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlwhite = new System.Windows.Forms.Panel();
            this.pboxwhite = new System.Windows.Forms.PictureBox();
            this.pnlred = new System.Windows.Forms.Panel();
            this.pboxred = new System.Windows.Forms.PictureBox();
            this.pnlblue = new System.Windows.Forms.Panel();
            this.pboxblue = new System.Windows.Forms.PictureBox();
            this.pnlyellow = new System.Windows.Forms.Panel();
            this.pboxyellow = new System.Windows.Forms.PictureBox();
            this.pnlPenWidth = new System.Windows.Forms.Panel();
            this.trackBar1 = new DorlaTo.BlackBord.views.TrackBar();
            this.pnlpwbg = new System.Windows.Forms.Panel();
            this.pnlwhite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxwhite)).BeginInit();
            this.pnlred.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxred)).BeginInit();
            this.pnlblue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxblue)).BeginInit();
            this.pnlyellow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxyellow)).BeginInit();
            this.pnlpwbg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(201)))), ((int)(((byte)(206)))));
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(12, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 22);
            this.label3.TabIndex = 8;
            this.label3.Text = "颜色:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(204)))), ((int)(((byte)(195)))));
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(12, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 22);
            this.label4.TabIndex = 9;
            this.label4.Text = "笔宽:";
            // 
            // pnlwhite
            // 
            this.pnlwhite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(203)))), ((int)(((byte)(211)))));
            this.pnlwhite.Controls.Add(this.pboxwhite);
            this.pnlwhite.Location = new System.Drawing.Point(82, 22);
            this.pnlwhite.Name = "pnlwhite";
            this.pnlwhite.Size = new System.Drawing.Size(40, 40);
            this.pnlwhite.TabIndex = 12;
            // 
            // pboxwhite
            // 
            this.pboxwhite.BackColor = System.Drawing.Color.Transparent;
            this.pboxwhite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxwhite.Location = new System.Drawing.Point(0, 0);
            this.pboxwhite.Name = "pboxwhite";
            this.pboxwhite.Size = new System.Drawing.Size(40, 40);
            this.pboxwhite.TabIndex = 0;
            this.pboxwhite.TabStop = false;
            this.pboxwhite.Tag = "white";
            // 
            // pnlred
            // 
            this.pnlred.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(203)))), ((int)(((byte)(211)))));
            this.pnlred.Controls.Add(this.pboxred);
            this.pnlred.Location = new System.Drawing.Point(140, 22);
            this.pnlred.Name = "pnlred";
            this.pnlred.Size = new System.Drawing.Size(40, 40);
            this.pnlred.TabIndex = 13;
            // 
            // pboxred
            // 
            this.pboxred.BackColor = System.Drawing.Color.Transparent;
            this.pboxred.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxred.Location = new System.Drawing.Point(0, 0);
            this.pboxred.Name = "pboxred";
            this.pboxred.Size = new System.Drawing.Size(40, 40);
            this.pboxred.TabIndex = 0;
            this.pboxred.TabStop = false;
            this.pboxred.Tag = "red";
            // 
            // pnlblue
            // 
            this.pnlblue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(203)))), ((int)(((byte)(211)))));
            this.pnlblue.Controls.Add(this.pboxblue);
            this.pnlblue.Location = new System.Drawing.Point(250, 22);
            this.pnlblue.Name = "pnlblue";
            this.pnlblue.Size = new System.Drawing.Size(40, 40);
            this.pnlblue.TabIndex = 13;
            // 
            // pboxblue
            // 
            this.pboxblue.BackColor = System.Drawing.Color.Transparent;
            this.pboxblue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxblue.Location = new System.Drawing.Point(0, 0);
            this.pboxblue.Name = "pboxblue";
            this.pboxblue.Size = new System.Drawing.Size(40, 40);
            this.pboxblue.TabIndex = 0;
            this.pboxblue.TabStop = false;
            this.pboxblue.Tag = "blue";
            // 
            // pnlyellow
            // 
            this.pnlyellow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(203)))), ((int)(((byte)(211)))));
            this.pnlyellow.Controls.Add(this.pboxyellow);
            this.pnlyellow.Location = new System.Drawing.Point(195, 22);
            this.pnlyellow.Name = "pnlyellow";
            this.pnlyellow.Size = new System.Drawing.Size(40, 40);
            this.pnlyellow.TabIndex = 14;
            // 
            // pboxyellow
            // 
            this.pboxyellow.BackColor = System.Drawing.Color.Transparent;
            this.pboxyellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pboxyellow.Location = new System.Drawing.Point(0, 0);
            this.pboxyellow.Name = "pboxyellow";
            this.pboxyellow.Size = new System.Drawing.Size(40, 40);
            this.pboxyellow.TabIndex = 0;
            this.pboxyellow.TabStop = false;
            this.pboxyellow.Tag = "yellow";
            // 
            // pnlPenWidth
            // 
            this.pnlPenWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(216)))), ((int)(((byte)(204)))));
            this.pnlPenWidth.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlPenWidth.Location = new System.Drawing.Point(247, 87);
            this.pnlPenWidth.Name = "pnlPenWidth";
            this.pnlPenWidth.Size = new System.Drawing.Size(50, 50);
            this.pnlPenWidth.TabIndex = 16;
            // 
            // trackBar1
            // 
            this.trackBar1.BarValue = 0;
            this.trackBar1.CurrentValue = 0;
            this.trackBar1.Location = new System.Drawing.Point(0, 0);
            this.trackBar1.MaxBarValue = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(176, 39);
            this.trackBar1.TabIndex = 0;
            // 
            // pnlpwbg
            // 
            this.pnlpwbg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(210)))), ((int)(((byte)(201)))));
            this.pnlpwbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlpwbg.Controls.Add(this.trackBar1);
            this.pnlpwbg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlpwbg.Location = new System.Drawing.Point(75, 92);
            this.pnlpwbg.Name = "pnlpwbg";
            this.pnlpwbg.Size = new System.Drawing.Size(170, 40);
            this.pnlpwbg.TabIndex = 15;
            // 
            // FrmPenSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(308, 158);
            this.Controls.Add(this.pnlPenWidth);
            this.Controls.Add(this.pnlpwbg);
            this.Controls.Add(this.pnlyellow);
            this.Controls.Add(this.pnlblue);
            this.Controls.Add(this.pnlred);
            this.Controls.Add(this.pnlwhite);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPenSet";
            this.ShowInTaskbar = false;
            this.Text = "FrmPenSet";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.pnlwhite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxwhite)).EndInit();
            this.pnlred.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxred)).EndInit();
            this.pnlblue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxblue)).EndInit();
            this.pnlyellow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxyellow)).EndInit();
            this.pnlpwbg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlwhite;
        private System.Windows.Forms.PictureBox pboxwhite;
        private System.Windows.Forms.Panel pnlred;
        private System.Windows.Forms.PictureBox pboxred;
        private System.Windows.Forms.Panel pnlblue;
        private System.Windows.Forms.PictureBox pboxblue;
        private System.Windows.Forms.Panel pnlyellow;
        private System.Windows.Forms.PictureBox pboxyellow;
        private System.Windows.Forms.Panel pnlPenWidth;
        private TrackBar trackBar1;
        private System.Windows.Forms.Panel pnlpwbg;
    }
}
