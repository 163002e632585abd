namespace DorlaTo.Bookshelf
{
    partial class UcShowShop
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.LinkLabel btnGotoShop;

        private void InitializeComponent()
        {
            this.btnGotoShop = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnGotoShop
            // 
            this.btnGotoShop.AutoSize = true;
            this.btnGotoShop.BackColor = System.Drawing.Color.Transparent;
            this.btnGotoShop.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGotoShop.ForeColor = System.Drawing.Color.FromArgb(57, 125, 173);
            this.btnGotoShop.LinkColor = System.Drawing.Color.FromArgb(57, 125, 173);
            this.btnGotoShop.Location = new System.Drawing.Point(130, 77);
            this.btnGotoShop.Name = "btnGotoShop";
            this.btnGotoShop.Size = new System.Drawing.Size(98, 18);
            this.btnGotoShop.TabIndex = 3;
            this.btnGotoShop.TabStop = true;
            this.btnGotoShop.Text = "云帆书城";
            this.btnGotoShop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnGotoShop_LinkClicked);
            // 
            // UcShowShopTeacher
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnGotoShop);
            this.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "UcShowShopTeacher";
            this.Size = new System.Drawing.Size(320, 139);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
