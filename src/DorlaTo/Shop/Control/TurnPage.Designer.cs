namespace DorlaTo.Shop.Control
{
    partial class TurnPage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.prepageBtn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.firstpageBtn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.lastpageBtn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.nextpageBtn = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // prepageBtn
            // 
            this.prepageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.prepageBtn.BackColor = System.Drawing.Color.Transparent;
            this.prepageBtn.DownFontColor = System.Drawing.Color.Black;
            this.prepageBtn.DownImage = null;
            this.prepageBtn.FlatAppearance.BorderSize = 0;
            this.prepageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.prepageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.prepageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.prepageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prepageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.prepageBtn.HandleEvent = true;
            this.prepageBtn.HoverFontColor = System.Drawing.Color.Black;
            this.prepageBtn.HoverImage = null;
            this.prepageBtn.IsDefault1 = false;
            this.prepageBtn.Location = new System.Drawing.Point(4, 1);
            this.prepageBtn.Mode = false;
            this.prepageBtn.Name = "prepageBtn";
            this.prepageBtn.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.prepageBtn.NormalImage = null;
            this.prepageBtn.Selected = false;
            this.prepageBtn.SelectedFontColor = System.Drawing.Color.Black;
            this.prepageBtn.SelectedImage = null;
            this.prepageBtn.Size = new System.Drawing.Size(62, 30);
            this.prepageBtn.TabIndex = 1;
            this.prepageBtn.Text = "上一页";
            this.prepageBtn.UseVisualStyleBackColor = false;
            this.prepageBtn.Click += new System.EventHandler(this.prepageBtn_Click);
            // 
            // firstpageBtn
            // 
            this.firstpageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.firstpageBtn.BackColor = System.Drawing.Color.Transparent;
            this.firstpageBtn.DownFontColor = System.Drawing.Color.Black;
            this.firstpageBtn.DownImage = null;
            this.firstpageBtn.FlatAppearance.BorderSize = 0;
            this.firstpageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.firstpageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.firstpageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.firstpageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.firstpageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.firstpageBtn.HandleEvent = true;
            this.firstpageBtn.HoverFontColor = System.Drawing.Color.Black;
            this.firstpageBtn.HoverImage = null;
            this.firstpageBtn.IsDefault1 = false;
            this.firstpageBtn.Location = new System.Drawing.Point(75, 1);
            this.firstpageBtn.Mode = false;
            this.firstpageBtn.Name = "firstpageBtn";
            this.firstpageBtn.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.firstpageBtn.NormalImage = null;
            this.firstpageBtn.Selected = false;
            this.firstpageBtn.SelectedFontColor = System.Drawing.Color.Black;
            this.firstpageBtn.SelectedImage = null;
            this.firstpageBtn.Size = new System.Drawing.Size(42, 30);
            this.firstpageBtn.TabIndex = 2;
            this.firstpageBtn.Text = "首页";
            this.firstpageBtn.UseVisualStyleBackColor = false;
            // 
            // lastpageBtn
            // 
            this.lastpageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lastpageBtn.BackColor = System.Drawing.Color.Transparent;
            this.lastpageBtn.DownFontColor = System.Drawing.Color.Black;
            this.lastpageBtn.DownImage = null;
            this.lastpageBtn.FlatAppearance.BorderSize = 0;
            this.lastpageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.lastpageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.lastpageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.lastpageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lastpageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.lastpageBtn.HandleEvent = true;
            this.lastpageBtn.HoverFontColor = System.Drawing.Color.Black;
            this.lastpageBtn.HoverImage = null;
            this.lastpageBtn.IsDefault1 = false;
            this.lastpageBtn.Location = new System.Drawing.Point(163, 1);
            this.lastpageBtn.Mode = false;
            this.lastpageBtn.Name = "lastpageBtn";
            this.lastpageBtn.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.lastpageBtn.NormalImage = null;
            this.lastpageBtn.Selected = false;
            this.lastpageBtn.SelectedFontColor = System.Drawing.Color.Black;
            this.lastpageBtn.SelectedImage = null;
            this.lastpageBtn.Size = new System.Drawing.Size(42, 30);
            this.lastpageBtn.TabIndex = 4;
            this.lastpageBtn.Text = "末页";
            this.lastpageBtn.UseVisualStyleBackColor = false;
            // 
            // nextpageBtn
            // 
            this.nextpageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextpageBtn.BackColor = System.Drawing.Color.Transparent;
            this.nextpageBtn.DownFontColor = System.Drawing.Color.Black;
            this.nextpageBtn.DownImage = null;
            this.nextpageBtn.FlatAppearance.BorderSize = 0;
            this.nextpageBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.nextpageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.nextpageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.nextpageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextpageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.nextpageBtn.HandleEvent = true;
            this.nextpageBtn.HoverFontColor = System.Drawing.Color.Black;
            this.nextpageBtn.HoverImage = null;
            this.nextpageBtn.IsDefault1 = false;
            this.nextpageBtn.Location = new System.Drawing.Point(214, 1);
            this.nextpageBtn.Mode = false;
            this.nextpageBtn.Name = "nextpageBtn";
            this.nextpageBtn.NormalFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.nextpageBtn.NormalImage = null;
            this.nextpageBtn.Selected = false;
            this.nextpageBtn.SelectedFontColor = System.Drawing.Color.Black;
            this.nextpageBtn.SelectedImage = null;
            this.nextpageBtn.Size = new System.Drawing.Size(62, 30);
            this.nextpageBtn.TabIndex = 5;
            this.nextpageBtn.Text = "下一页";
            this.nextpageBtn.UseVisualStyleBackColor = false;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.Location = new System.Drawing.Point(126, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(28, 32);
            this.panel.TabIndex = 6;
            // 
            // TurnPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.lastpageBtn);
            this.Controls.Add(this.nextpageBtn);
            this.Controls.Add(this.firstpageBtn);
            this.Controls.Add(this.prepageBtn);
            this.Name = "TurnPage";
            this.Size = new System.Drawing.Size(280, 32);
            this.ResumeLayout(false);

        }

        #endregion

        private DorlaTo.Common.Controls.CustomButton.ButtonEx prepageBtn;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx firstpageBtn;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx lastpageBtn;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx nextpageBtn;
        private System.Windows.Forms.Panel panel;
    }
}
