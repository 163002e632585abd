namespace DorlaTo.BlackBord.controls
{
    partial class UCThumItem
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放控件
        /// </summary>
        /// <param name="disposing"></param>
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
            this.pnlNumBG = new System.Windows.Forms.Panel();
            this.pnlThum = new System.Windows.Forms.Panel();
            this.pnlbg = new System.Windows.Forms.Panel();
            this.pboxright = new System.Windows.Forms.PictureBox();
            this.pboxbottom = new System.Windows.Forms.PictureBox();
            this.pnlThum.SuspendLayout();
            this.pnlbg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottom)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNumBG
            // 
            this.pnlNumBG.Location = new System.Drawing.Point(73, 3);
            this.pnlNumBG.Name = "pnlNumBG";
            this.pnlNumBG.Size = new System.Drawing.Size(22, 22);
            this.pnlNumBG.TabIndex = 0;
            // 
            // pnlThum
            // 
            this.pnlThum.BackColor = System.Drawing.Color.FromArgb(58, 114, 93);
            this.pnlThum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlThum.Controls.Add(this.pnlNumBG);
            this.pnlThum.Location = new System.Drawing.Point(1, 1);
            this.pnlThum.Name = "pnlThum";
            this.pnlThum.Size = new System.Drawing.Size(100, 76);
            this.pnlThum.TabIndex = 1;
            // 
            // pnlbg
            // 
            this.pnlbg.BackColor = System.Drawing.Color.FromArgb(197, 141, 61);
            this.pnlbg.Controls.Add(this.pnlThum);
            this.pnlbg.Location = new System.Drawing.Point(0, 0);
            this.pnlbg.Name = "pnlbg";
            this.pnlbg.Size = new System.Drawing.Size(102, 78);
            this.pnlbg.TabIndex = 2;
            // 
            // pboxright
            // 
            this.pboxright.Location = new System.Drawing.Point(102, 0);
            this.pboxright.Name = "pboxright";
            this.pboxright.Size = new System.Drawing.Size(6, 84);
            this.pboxright.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxright.TabIndex = 3;
            this.pboxright.TabStop = false;
            // 
            // pboxbottom
            // 
            this.pboxbottom.Location = new System.Drawing.Point(0, 78);
            this.pboxbottom.Name = "pboxbottom";
            this.pboxbottom.Size = new System.Drawing.Size(105, 6);
            this.pboxbottom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxbottom.TabIndex = 4;
            this.pboxbottom.TabStop = false;
            // 
            // UCThumItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pboxbottom);
            this.Controls.Add(this.pboxright);
            this.Controls.Add(this.pnlbg);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UCThumItem";
            this.Size = new System.Drawing.Size(108, 84);
            this.pnlThum.ResumeLayout(false);
            this.pnlbg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxbottom)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlNumBG;
        public System.Windows.Forms.Panel pnlThum;
        public System.Windows.Forms.Panel pnlbg;
        private System.Windows.Forms.PictureBox pboxright;
        private System.Windows.Forms.PictureBox pboxbottom;
    }
}
