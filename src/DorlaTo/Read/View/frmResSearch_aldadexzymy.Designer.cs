namespace DorlaTo.Read.View
{
    partial class frmResSearch_aldadexzymy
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
            this.RegionalResBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.myFavoriteBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.myYunBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.shareBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.otherBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.publicBtn = new DorlaTo.Read.Controls.CustomButton.RadioButton();
            this.SuspendLayout();
            // 
            // RegionalResBtn
            // 
            this.RegionalResBtn.Checked = false;
            this.RegionalResBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.RegionalResBtn.Label = "";
            this.RegionalResBtn.Location = new System.Drawing.Point(4, 3);
            this.RegionalResBtn.Name = "RegionalResBtn";
            this.RegionalResBtn.Size = new System.Drawing.Size(130, 23);
            this.RegionalResBtn.TabIndex = 6;
            // 
            // myFavoriteBtn
            // 
            this.myFavoriteBtn.Checked = false;
            this.myFavoriteBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.myFavoriteBtn.Label = "";
            this.myFavoriteBtn.Location = new System.Drawing.Point(4, 131);
            this.myFavoriteBtn.Name = "myFavoriteBtn";
            this.myFavoriteBtn.Size = new System.Drawing.Size(130, 23);
            this.myFavoriteBtn.TabIndex = 5;
            // 
            // myYunBtn
            // 
            this.myYunBtn.Checked = false;
            this.myYunBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.myYunBtn.Label = "";
            this.myYunBtn.Location = new System.Drawing.Point(4, 35);
            this.myYunBtn.Name = "myYunBtn";
            this.myYunBtn.Size = new System.Drawing.Size(130, 23);
            this.myYunBtn.TabIndex = 4;
            // 
            // shareBtn
            // 
            this.shareBtn.Checked = false;
            this.shareBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.shareBtn.Label = "";
            this.shareBtn.Location = new System.Drawing.Point(4, 67);
            this.shareBtn.Margin = new System.Windows.Forms.Padding(4);
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.Size = new System.Drawing.Size(130, 23);
            this.shareBtn.TabIndex = 3;
            // 
            // otherBtn
            // 
            this.otherBtn.Checked = false;
            this.otherBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.otherBtn.Label = "";
            this.otherBtn.Location = new System.Drawing.Point(4, 99);
            this.otherBtn.Margin = new System.Windows.Forms.Padding(4);
            this.otherBtn.Name = "otherBtn";
            this.otherBtn.Size = new System.Drawing.Size(117, 23);
            this.otherBtn.TabIndex = 2;
            // 
            // publicBtn
            // 
            this.publicBtn.Checked = true;
            this.publicBtn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.publicBtn.Label = "";
            this.publicBtn.Location = new System.Drawing.Point(4, 163);
            this.publicBtn.Margin = new System.Windows.Forms.Padding(4);
            this.publicBtn.Name = "publicBtn";
            this.publicBtn.Size = new System.Drawing.Size(101, 23);
            this.publicBtn.TabIndex = 1;
            // 
            // frmResSearch_aldadexzymy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(190, 198);
            this.Controls.Add(this.RegionalResBtn);
            this.Controls.Add(this.myFavoriteBtn);
            this.Controls.Add(this.myYunBtn);
            this.Controls.Add(this.shareBtn);
            this.Controls.Add(this.otherBtn);
            this.Controls.Add(this.publicBtn);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmResSearch_aldadexzy";
            this.Text = "frmResSearch";
            this.ResumeLayout(false);
        }

        private DorlaTo.Read.Controls.CustomButton.RadioButton publicBtn;
        private DorlaTo.Read.Controls.CustomButton.RadioButton otherBtn;
        private DorlaTo.Read.Controls.CustomButton.RadioButton shareBtn;
        private DorlaTo.Read.Controls.CustomButton.RadioButton myYunBtn;
        private DorlaTo.Read.Controls.CustomButton.RadioButton myFavoriteBtn;
        private DorlaTo.Read.Controls.CustomButton.RadioButton RegionalResBtn;
    }
}
