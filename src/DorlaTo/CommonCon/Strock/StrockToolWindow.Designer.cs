namespace DorlaTo.CommonCon.Strock
{
    partial class StrockToolWindow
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtkeyword = new System.Windows.Forms.TextBox();
            this.linearGradientPanel1 = new WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel();
            this.btnsave = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.linearGradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.panel1.Controls.Add(this.txtkeyword);
            this.panel1.Location = new System.Drawing.Point(7, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 29);
            this.panel1.TabIndex = 2;
            // 
            // txtkeyword
            // 
            this.txtkeyword.Location = new System.Drawing.Point(0, 0);
            this.txtkeyword.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.txtkeyword.MaxLength = 8;
            this.txtkeyword.Name = "txtkeyword";
            this.txtkeyword.Size = new System.Drawing.Size(282, 29);
            this.txtkeyword.TabIndex = 1;
            this.txtkeyword.Text = "啊";
            // 
            // linearGradientPanel1
            // 
            this.linearGradientPanel1.Controls.Add(this.btnsave);
            this.linearGradientPanel1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.linearGradientPanel1.Location = new System.Drawing.Point(1, 1);
            this.linearGradientPanel1.Name = "linearGradientPanel1";
            this.linearGradientPanel1.Size = new System.Drawing.Size(358, 43);
            this.linearGradientPanel1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.linearGradientPanel1.TabIndex = 3;
            // 
            // btnsave
            // 
            this.btnsave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(204)))));
            this.btnsave.Location = new System.Drawing.Point(295, 6);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(56, 30);
            this.btnsave.TabIndex = 0;
            // 
            // StrockToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linearGradientPanel1);
            this.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.Name = "StrockToolWindow";
            this.Size = new System.Drawing.Size(360, 45);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.linearGradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private WeifenLuo.WinFormsUI.Controls.CustomPanle.LinearGradientPanel linearGradientPanel1;
        private System.Windows.Forms.TextBox txtkeyword;
        private System.Windows.Forms.Panel btnsave;
    }
}
