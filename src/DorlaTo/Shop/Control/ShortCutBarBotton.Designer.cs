namespace DorlaTo.Shop.Control
{
    partial class ShortCutBarBotton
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
            this.backgroudPic = new System.Windows.Forms.PictureBox();
            this.listPic = new System.Windows.Forms.PictureBox();
            this.itemLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.backgroudPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPic)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroudPic
            // 
            this.backgroudPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroudPic.Location = new System.Drawing.Point(0, 0);
            this.backgroudPic.Name = "backgroudPic";
            this.backgroudPic.Size = new System.Drawing.Size(199, 30);
            this.backgroudPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.backgroudPic.TabIndex = 0;
            this.backgroudPic.TabStop = false;
            this.backgroudPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.backgroudPic_MouseDown);
            // 
            // listPic
            // 
            this.listPic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listPic.Location = new System.Drawing.Point(177, 8);
            this.listPic.Name = "listPic";
            this.listPic.Size = new System.Drawing.Size(14, 14);
            this.listPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.listPic.TabIndex = 1;
            this.listPic.TabStop = false;
            this.listPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listPic_MouseDown);
            // 
            // itemLbl
            // 
            this.itemLbl.AutoSize = true;
            this.itemLbl.BackColor = System.Drawing.Color.Transparent;
            this.itemLbl.Location = new System.Drawing.Point(8, 5);
            this.itemLbl.Name = "itemLbl";
            this.itemLbl.Size = new System.Drawing.Size(0, 23);
            this.itemLbl.TabIndex = 2;
            this.itemLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.itemLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.itemLbl_MouseDown);
            // 
            // ShortCutBarBotton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemLbl);
            this.Controls.Add(this.listPic);
            this.Controls.Add(this.backgroudPic);
            this.Name = "ShortCutBarBotton";
            this.Size = new System.Drawing.Size(199, 30);
            this.Load += new System.EventHandler(this.ShortCutBarBotton_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShortCutBarBotton_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShortCutBarBotton_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.backgroudPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox backgroudPic;
        private System.Windows.Forms.PictureBox listPic;
        private System.Windows.Forms.Label itemLbl;
    }
}
