namespace DorlaTo.Common.Controls
{
    partial class UcPager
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

        private void InitializeComponent()
        {
            this.pnlpage = new System.Windows.Forms.Panel();
            this.lblPageTotals = new System.Windows.Forms.Label();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.btnLeft = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnRight = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.pnlpage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlpage
            // 
            this.pnlpage.BackColor = System.Drawing.Color.Transparent;
            this.pnlpage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlpage.Controls.Add(this.lblPageTotals);
            this.pnlpage.Controls.Add(this.lblPageNumber);
            this.pnlpage.Font = new System.Drawing.Font("Berlin Sans FB", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlpage.ForeColor = System.Drawing.Color.FromArgb(63, 68, 71);
            this.pnlpage.Location = new System.Drawing.Point(106, 0);
            this.pnlpage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlpage.Name = "pnlpage";
            this.pnlpage.Size = new System.Drawing.Size(80, 44);
            this.pnlpage.TabIndex = 2;
            // 
            // lblPageTotals
            // 
            this.lblPageTotals.AutoSize = true;
            this.lblPageTotals.BackColor = System.Drawing.Color.Transparent;
            this.lblPageTotals.ForeColor = System.Drawing.Color.FromArgb(62, 68, 71);
            this.lblPageTotals.Location = new System.Drawing.Point(44, 4);
            this.lblPageTotals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPageTotals.Name = "lblPageTotals";
            this.lblPageTotals.Size = new System.Drawing.Size(29, 29);
            this.lblPageTotals.TabIndex = 1;
            this.lblPageTotals.Tag = "thumbnail";
            this.lblPageTotals.Text = "0";
            this.lblPageTotals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblPageNumber.ForeColor = System.Drawing.Color.FromArgb(62, 68, 71);
            this.lblPageNumber.Location = new System.Drawing.Point(6, 4);
            this.lblPageNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(29, 29);
            this.lblPageNumber.TabIndex = 0;
            this.lblPageNumber.Tag = "page";
            this.lblPageNumber.Text = "0";
            this.lblPageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.ForeColor = System.Drawing.Color.Black;
            this.btnLeft.IsSelected = false;
            this.btnLeft.Location = new System.Drawing.Point(15, 1);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(63, 42);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.TabStop = false;
            this.btnLeft.Tag = "left";
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.ForeColor = System.Drawing.Color.Black;
            this.btnRight.IsSelected = false;
            this.btnRight.Location = new System.Drawing.Point(215, 1);
            this.btnRight.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(63, 42);
            this.btnRight.TabIndex = 1;
            this.btnRight.TabStop = false;
            this.btnRight.Tag = "right";
            // 
            // UcPager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.pnlpage);
            this.Controls.Add(this.btnRight);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UcPager";
            this.Size = new System.Drawing.Size(296, 44);
            this.pnlpage.ResumeLayout(false);
            this.pnlpage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public DorlaTo.Common.Controls.CustomButton.ImageButton btnLeft;
        public DorlaTo.Common.Controls.CustomButton.ImageButton btnRight;
        public System.Windows.Forms.Panel pnlpage;
        public System.Windows.Forms.Label lblPageTotals;
        public System.Windows.Forms.Label lblPageNumber;
    }
}
