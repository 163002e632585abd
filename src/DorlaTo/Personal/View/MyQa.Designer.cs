namespace DorlaTo.Personal.View
{
    partial class MyQa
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
            this.btncancle = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.btnok = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtquestion = new System.Windows.Forms.RichTextBox();
            this.pnlback = new System.Windows.Forms.Panel();
            this.fp = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.pnlback.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(550, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(537, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // btncancle
            // 
            this.btncancle.BackColor = System.Drawing.Color.White;
            this.btncancle.DownBackColor = System.Drawing.Color.White;
            this.btncancle.DownFontColor = System.Drawing.Color.Black;
            this.btncancle.DownImage = null;
            this.btncancle.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btncancle.FlatAppearance.BorderSize = 0;
            this.btncancle.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btncancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btncancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btncancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncancle.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btncancle.ForeColor = System.Drawing.Color.Black;
            this.btncancle.HandleEvent = true;
            this.btncancle.HoverFontColor = System.Drawing.Color.Black;
            this.btncancle.HoverImage = null;
            this.btncancle.IsDefault1 = false;
            this.btncancle.Location = new System.Drawing.Point(493, 360);
            this.btncancle.Mode = false;
            this.btncancle.Name = "btncancle";
            this.btncancle.NormalBackColor = System.Drawing.Color.White;
            this.btncancle.NormalFontColor = System.Drawing.Color.Black;
            this.btncancle.NormalImage = null;
            this.btncancle.Selected = false;
            this.btncancle.SelectedFontColor = System.Drawing.Color.Black;
            this.btncancle.SelectedImage = null;
            this.btncancle.Size = new System.Drawing.Size(75, 29);
            this.btncancle.TabIndex = 10;
            this.btncancle.Text = "取消";
            this.btncancle.UseVisualStyleBackColor = true;
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.White;
            this.btnok.DownBackColor = System.Drawing.Color.White;
            this.btnok.DownFontColor = System.Drawing.Color.Black;
            this.btnok.DownImage = null;
            this.btnok.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.BorderSize = 0;
            this.btnok.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnok.ForeColor = System.Drawing.Color.Black;
            this.btnok.HandleEvent = true;
            this.btnok.HoverFontColor = System.Drawing.Color.Black;
            this.btnok.HoverImage = null;
            this.btnok.IsDefault1 = false;
            this.btnok.Location = new System.Drawing.Point(409, 360);
            this.btnok.Mode = false;
            this.btnok.Name = "btnok";
            this.btnok.NormalBackColor = System.Drawing.Color.White;
            this.btnok.NormalFontColor = System.Drawing.Color.Black;
            this.btnok.NormalImage = null;
            this.btnok.Selected = false;
            this.btnok.SelectedFontColor = System.Drawing.Color.Black;
            this.btnok.SelectedImage = null;
            this.btnok.Size = new System.Drawing.Size(75, 29);
            this.btnok.TabIndex = 9;
            this.btnok.Text = "提交";
            this.btnok.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(213)))), ((int)(((byte)(247)))));
            this.label1.Location = new System.Drawing.Point(16, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "请输入您要提问的问题";
            this.label1.Visible = false;
            // 
            // txtquestion
            // 
            this.txtquestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtquestion.BackColor = System.Drawing.Color.White;
            this.txtquestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtquestion.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.txtquestion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
            this.txtquestion.Location = new System.Drawing.Point(7, 7);
            this.txtquestion.MaxLength = 120;
            this.txtquestion.Name = "txtquestion";
            this.txtquestion.Size = new System.Drawing.Size(542, 184);
            this.txtquestion.TabIndex = 2;
            this.txtquestion.Text = "";
            // 
            // pnlback
            // 
            this.pnlback.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlback.Controls.Add(this.txtquestion);
            this.pnlback.Location = new System.Drawing.Point(12, 79);
            this.pnlback.Name = "pnlback";
            this.pnlback.Size = new System.Drawing.Size(556, 216);
            this.pnlback.TabIndex = 12;
            // 
            // fp
            // 
            this.fp.Location = new System.Drawing.Point(12, 276);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(556, 81);
            this.fp.TabIndex = 3;
            // 
            // MyQa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 421);
            this.Controls.Add(this.fp);
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncancle);
            this.Controls.Add(this.btnok);
            this.Name = "MyQa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "我的提问";
            this.Controls.SetChildIndex(this.btnok, 0);
            this.Controls.SetChildIndex(this.btncancle, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pnlback, 0);
            this.Controls.SetChildIndex(this.fp, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.pnlback.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DorlaTo.Common.Controls.CustomButton.ButtonEx btncancle;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox txtquestion;
        private System.Windows.Forms.Panel pnlback;
        private System.Windows.Forms.FlowLayoutPanel fp;
    }
}
