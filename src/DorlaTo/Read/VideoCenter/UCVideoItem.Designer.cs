using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.VideoCenter
{
    partial class UCVideoItem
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
            this.components = new System.ComponentModel.Container();
            this.pboxMark = new System.Windows.Forms.PictureBox();
            this.pnlCurrentTime = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblname = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pboxMark)).BeginInit();
            this.pnlCurrentTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pboxMark
            // 
            this.pboxMark.Location = new System.Drawing.Point(129, 0);
            this.pboxMark.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pboxMark.Name = "pboxMark";
            this.pboxMark.Size = new System.Drawing.Size(20, 29);
            this.pboxMark.TabIndex = 2;
            this.pboxMark.TabStop = false;
            this.pboxMark.Visible = false;
            this.pboxMark.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pboxMark.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // pnlCurrentTime
            // 
            this.pnlCurrentTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCurrentTime.Controls.Add(this.panel2);
            this.pnlCurrentTime.Controls.Add(this.panel1);
            this.pnlCurrentTime.Location = new System.Drawing.Point(59, 3);
            this.pnlCurrentTime.Name = "pnlCurrentTime";
            this.pnlCurrentTime.Size = new System.Drawing.Size(100, 40);
            this.pnlCurrentTime.TabIndex = 2;
            this.pnlCurrentTime.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(166)))), ((int)(((byte)(218)))));
            this.panel2.Controls.Add(this.lblCurrentTime);
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 30);
            this.panel2.TabIndex = 3;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.AutoSize = true;
            this.lblCurrentTime.ForeColor = System.Drawing.Color.White;
            this.lblCurrentTime.Location = new System.Drawing.Point(4, 5);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(53, 12);
            this.lblCurrentTime.TabIndex = 0;
            this.lblCurrentTime.Text = "00:04:28";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(98, 38);
            this.panel1.TabIndex = 4;
            // 
            // lblname
            // 
            this.lblname.BackColor = System.Drawing.Color.Transparent;
            this.lblname.ForeColor = System.Drawing.Color.White;
            this.lblname.Location = new System.Drawing.Point(2, 100);
            this.lblname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(157, 40);
            this.lblname.TabIndex = 0;
            this.lblname.Text = "亿以上数的读法亿以亿以上数的读法亿以亿以上数的读法亿以";
            this.lblname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblname.Click += new System.EventHandler(this.pictureBox1_Click);
            this.lblname.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.lblname.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Controls.Add(this.lblname);
            this.pictureBox1.Location = new System.Drawing.Point(0, 7);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(161, 146);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // UCVideoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pboxMark);
            this.Controls.Add(this.pnlCurrentTime);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCVideoItem";
            this.Size = new System.Drawing.Size(162, 155);
            ((System.ComponentModel.ISupportInitialize)(this.pboxMark)).EndInit();
            this.pnlCurrentTime.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pictureBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.Panel pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
