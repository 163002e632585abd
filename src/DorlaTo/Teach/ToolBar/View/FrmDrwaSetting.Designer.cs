namespace DorlaTo.Teach.ToolBar.View
{
    partial class FrmDrwaSetting
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbtncolor4 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor1 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor2 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor9 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor3 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor8 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor5 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor7 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.pbtncolor6 = new DorlaTo.Common.Controls.CustomButton.PictureButtonEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor6)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.pbtncolor4);
            this.panel1.Controls.Add(this.pbtncolor1);
            this.panel1.Controls.Add(this.pbtncolor2);
            this.panel1.Controls.Add(this.pbtncolor9);
            this.panel1.Controls.Add(this.pbtncolor3);
            this.panel1.Controls.Add(this.pbtncolor8);
            this.panel1.Controls.Add(this.pbtncolor5);
            this.panel1.Controls.Add(this.pbtncolor7);
            this.panel1.Controls.Add(this.pbtncolor6);
            this.panel1.Location = new System.Drawing.Point(13, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 61);
            this.panel1.TabIndex = 24;
            // 
            // pbtncolor4
            // 
            this.pbtncolor4.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor4.DisenabledImage = null;
            this.pbtncolor4.DownImage = null;
            this.pbtncolor4.HoverImage = null;
            this.pbtncolor4.Location = new System.Drawing.Point(127, 5);
            this.pbtncolor4.Mode = false;
            this.pbtncolor4.Name = "pbtncolor4";
            this.pbtncolor4.NormalImage = null;
            this.pbtncolor4.Selected = false;
            this.pbtncolor4.SelectedImage = null;
            this.pbtncolor4.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor4.TabIndex = 16;
            this.pbtncolor4.TabStop = false;
            this.pbtncolor4.Tag = "#00FF00&5&0";
            // 
            // pbtncolor1
            // 
            this.pbtncolor1.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor1.DisenabledImage = null;
            this.pbtncolor1.DownImage = null;
            this.pbtncolor1.HoverImage = null;
            this.pbtncolor1.Location = new System.Drawing.Point(4, 5);
            this.pbtncolor1.Mode = false;
            this.pbtncolor1.Name = "pbtncolor1";
            this.pbtncolor1.NormalImage = null;
            this.pbtncolor1.Selected = false;
            this.pbtncolor1.SelectedImage = null;
            this.pbtncolor1.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor1.TabIndex = 13;
            this.pbtncolor1.TabStop = false;
            this.pbtncolor1.Tag = "#000000&5&0";
            // 
            // pbtncolor2
            // 
            this.pbtncolor2.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor2.DisenabledImage = null;
            this.pbtncolor2.DownImage = null;
            this.pbtncolor2.HoverImage = null;
            this.pbtncolor2.Location = new System.Drawing.Point(45, 5);
            this.pbtncolor2.Mode = false;
            this.pbtncolor2.Name = "pbtncolor2";
            this.pbtncolor2.NormalImage = null;
            this.pbtncolor2.Selected = false;
            this.pbtncolor2.SelectedImage = null;
            this.pbtncolor2.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor2.TabIndex = 14;
            this.pbtncolor2.TabStop = false;
            this.pbtncolor2.Tag = "#0000ff&5&0";
            // 
            // pbtncolor9
            // 
            this.pbtncolor9.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor9.DisenabledImage = null;
            this.pbtncolor9.DownImage = null;
            this.pbtncolor9.HoverImage = null;
            this.pbtncolor9.Location = new System.Drawing.Point(333, 5);
            this.pbtncolor9.Mode = false;
            this.pbtncolor9.Name = "pbtncolor9";
            this.pbtncolor9.NormalImage = null;
            this.pbtncolor9.Selected = false;
            this.pbtncolor9.SelectedImage = null;
            this.pbtncolor9.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor9.TabIndex = 21;
            this.pbtncolor9.TabStop = false;
            this.pbtncolor9.Tag = "#00FF00&12&0";
            // 
            // pbtncolor3
            // 
            this.pbtncolor3.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor3.DisenabledImage = null;
            this.pbtncolor3.DownImage = null;
            this.pbtncolor3.HoverImage = null;
            this.pbtncolor3.Location = new System.Drawing.Point(86, 5);
            this.pbtncolor3.Mode = false;
            this.pbtncolor3.Name = "pbtncolor3";
            this.pbtncolor3.NormalImage = null;
            this.pbtncolor3.Selected = false;
            this.pbtncolor3.SelectedImage = null;
            this.pbtncolor3.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor3.TabIndex = 15;
            this.pbtncolor3.TabStop = false;
            this.pbtncolor3.Tag = "#FF0000&5&0";
            // 
            // pbtncolor8
            // 
            this.pbtncolor8.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor8.DisenabledImage = null;
            this.pbtncolor8.DownImage = null;
            this.pbtncolor8.HoverImage = null;
            this.pbtncolor8.Location = new System.Drawing.Point(292, 5);
            this.pbtncolor8.Mode = false;
            this.pbtncolor8.Name = "pbtncolor8";
            this.pbtncolor8.NormalImage = null;
            this.pbtncolor8.Selected = false;
            this.pbtncolor8.SelectedImage = null;
            this.pbtncolor8.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor8.TabIndex = 20;
            this.pbtncolor8.TabStop = false;
            this.pbtncolor8.Tag = "#FFFF00&12&0";
            // 
            // pbtncolor5
            // 
            this.pbtncolor5.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor5.DisenabledImage = null;
            this.pbtncolor5.DownImage = null;
            this.pbtncolor5.HoverImage = null;
            this.pbtncolor5.Location = new System.Drawing.Point(168, 5);
            this.pbtncolor5.Mode = false;
            this.pbtncolor5.Name = "pbtncolor5";
            this.pbtncolor5.NormalImage = null;
            this.pbtncolor5.Selected = false;
            this.pbtncolor5.SelectedImage = null;
            this.pbtncolor5.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor5.TabIndex = 17;
            this.pbtncolor5.TabStop = false;
            this.pbtncolor5.Tag = "#00bfff&7&1";
            // 
            // pbtncolor7
            // 
            this.pbtncolor7.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor7.DisenabledImage = null;
            this.pbtncolor7.DownImage = null;
            this.pbtncolor7.HoverImage = null;
            this.pbtncolor7.Location = new System.Drawing.Point(250, 5);
            this.pbtncolor7.Mode = false;
            this.pbtncolor7.Name = "pbtncolor7";
            this.pbtncolor7.NormalImage = null;
            this.pbtncolor7.Selected = false;
            this.pbtncolor7.SelectedImage = null;
            this.pbtncolor7.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor7.TabIndex = 19;
            this.pbtncolor7.TabStop = false;
            this.pbtncolor7.Tag = "#000000&5&9";
            // 
            // pbtncolor6
            // 
            this.pbtncolor6.BackColor = System.Drawing.Color.Transparent;
            this.pbtncolor6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pbtncolor6.DisenabledImage = null;
            this.pbtncolor6.DownImage = null;
            this.pbtncolor6.HoverImage = null;
            this.pbtncolor6.Location = new System.Drawing.Point(209, 5);
            this.pbtncolor6.Mode = false;
            this.pbtncolor6.Name = "pbtncolor6";
            this.pbtncolor6.NormalImage = null;
            this.pbtncolor6.Selected = false;
            this.pbtncolor6.SelectedImage = null;
            this.pbtncolor6.Size = new System.Drawing.Size(38, 38);
            this.pbtncolor6.TabIndex = 18;
            this.pbtncolor6.TabStop = false;
            this.pbtncolor6.Tag = "#ff1493&7&8";
            // 
            // FrmDrwaSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 63);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDrwaSetting";
            this.Text = "Form2";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtncolor6)).EndInit();
            this.ResumeLayout(false);

        }

        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor5;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor4;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor3;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor2;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor1;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor7;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor6;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor8;
        private DorlaTo.Common.Controls.CustomButton.PictureButtonEx pbtncolor9;
        private System.Windows.Forms.Panel panel1;
    }
}
