namespace DorlaTo.Core.View
{
    partial class FrmAutoUpdate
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnupdate = new global::DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnok = new global::DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.pheader = new System.Windows.Forms.PictureBox();
            this.pnlheader = new System.Windows.Forms.Panel();
            this.labttitle = new System.Windows.Forms.Label();
            this.pnlbg = new System.Windows.Forms.Panel();
            this.rbfn = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pheader)).BeginInit();
            this.pnlheader.SuspendLayout();
            this.pnlbg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(392, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(379, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // btnupdate
            // 
            this.btnupdate.DownBackColor = System.Drawing.Color.White;
            this.btnupdate.DownFontColor = System.Drawing.Color.Black;
            this.btnupdate.DownImage = null;
            this.btnupdate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnupdate.FlatAppearance.BorderSize = 0;
            this.btnupdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupdate.ForeColor = System.Drawing.Color.Black;
            this.btnupdate.HandleEvent = true;
            this.btnupdate.HoverFontColor = System.Drawing.Color.Black;
            this.btnupdate.HoverImage = null;
            this.btnupdate.IsDefault1 = false;
            this.btnupdate.Location = new System.Drawing.Point(239, 336);
            this.btnupdate.Mode = false;
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.NormalBackColor = System.Drawing.Color.White;
            this.btnupdate.NormalFontColor = System.Drawing.Color.Black;
            this.btnupdate.NormalImage = null;
            this.btnupdate.Selected = false;
            this.btnupdate.SelectedFontColor = System.Drawing.Color.Black;
            this.btnupdate.SelectedImage = null;
            this.btnupdate.Size = new System.Drawing.Size(75, 27);
            this.btnupdate.TabIndex = 0;
            this.btnupdate.Text = "立即更新";
            this.btnupdate.UseVisualStyleBackColor = true;
            this.btnupdate.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "发现最新程序,是否要更新。";
            this.label1.Visible = false;
            // 
            // btnok
            // 
            this.btnok.DownBackColor = System.Drawing.Color.White;
            this.btnok.DownFontColor = System.Drawing.Color.Black;
            this.btnok.DownImage = null;
            this.btnok.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.BorderSize = 0;
            this.btnok.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok.ForeColor = System.Drawing.Color.Black;
            this.btnok.HandleEvent = true;
            this.btnok.HoverFontColor = System.Drawing.Color.Black;
            this.btnok.HoverImage = null;
            this.btnok.IsDefault1 = false;
            this.btnok.Location = new System.Drawing.Point(332, 336);
            this.btnok.Mode = false;
            this.btnok.Name = "btnok";
            this.btnok.NormalBackColor = System.Drawing.Color.White;
            this.btnok.NormalFontColor = System.Drawing.Color.Black;
            this.btnok.NormalImage = null;
            this.btnok.Selected = false;
            this.btnok.SelectedFontColor = System.Drawing.Color.Black;
            this.btnok.SelectedImage = null;
            this.btnok.Size = new System.Drawing.Size(75, 27);
            this.btnok.TabIndex = 2;
            this.btnok.Text = "取消";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.button2_Click);
            // 
            // pheader
            // 
            this.pheader.BackColor = System.Drawing.Color.Transparent;
            this.pheader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pheader.Location = new System.Drawing.Point(11, 9);
            this.pheader.Name = "pheader";
            this.pheader.Size = new System.Drawing.Size(406, 50);
            this.pheader.TabIndex = 3;
            this.pheader.TabStop = false;
            // 
            // pnlheader
            // 
            this.pnlheader.Controls.Add(this.pheader);
            this.pnlheader.Location = new System.Drawing.Point(1, 50);
            this.pnlheader.Name = "pnlheader";
            this.pnlheader.Size = new System.Drawing.Size(426, 68);
            this.pnlheader.TabIndex = 4;
            // 
            // labttitle
            // 
            this.labttitle.AutoSize = true;
            this.labttitle.Font = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labttitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labttitle.Location = new System.Drawing.Point(25, 137);
            this.labttitle.Name = "labttitle";
            this.labttitle.Size = new System.Drawing.Size(189, 14);
            this.labttitle.TabIndex = 17;
            this.labttitle.Text = "正在下载更新包,请等待...";
            // 
            // pnlbg
            // 
            this.pnlbg.Controls.Add(this.rbfn);
            this.pnlbg.Location = new System.Drawing.Point(19, 169);
            this.pnlbg.Name = "pnlbg";
            this.pnlbg.Size = new System.Drawing.Size(390, 144);
            this.pnlbg.TabIndex = 18;
            // 
            // rbfn
            // 
            this.rbfn.BackColor = System.Drawing.Color.FromArgb(245, 252, 253);
            this.rbfn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbfn.BulletIndent = 10;
            this.rbfn.Location = new System.Drawing.Point(3, 3);
            this.rbfn.Name = "rbfn";
            this.rbfn.ReadOnly = true;
            this.rbfn.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rbfn.ShowSelectionMargin = true;
            this.rbfn.Size = new System.Drawing.Size(385, 140);
            this.rbfn.TabIndex = 4;
            this.rbfn.Text = "使用新版本之前,您需要重启客户端程序,单击\"确定\",将重新启动优课系统的客户端程序.\n";
            // 
            // FrmAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 391);
            this.Controls.Add(this.pnlbg);
            this.Controls.Add(this.labttitle);
            this.Controls.Add(this.pnlheader);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnupdate);
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FrmAutoUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "在线升级";
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnupdate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnok, 0);
            this.Controls.SetChildIndex(this.pnlheader, 0);
            this.Controls.SetChildIndex(this.labttitle, 0);
            this.Controls.SetChildIndex(this.pnlbg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pheader)).EndInit();
            this.pnlheader.ResumeLayout(false);
            this.pnlbg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::DorlaTo.Common.Controls.CustomButton.ButtonEx btnupdate;
        private System.Windows.Forms.Label label1;
        private global::DorlaTo.Common.Controls.CustomButton.ButtonEx btnok;
        private System.Windows.Forms.PictureBox pheader;
        private System.Windows.Forms.Panel pnlheader;
        private System.Windows.Forms.Label labttitle;
        private System.Windows.Forms.Panel pnlbg;
        private System.Windows.Forms.RichTextBox rbfn;
    }
}
