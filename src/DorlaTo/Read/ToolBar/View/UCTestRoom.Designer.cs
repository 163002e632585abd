namespace DorlaTo.Read.ToolBar.View
{
    partial class UCTestRoom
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
            this.paneltop = new System.Windows.Forms.Panel();
            this.panelFille = new System.Windows.Forms.Panel();
            this.panelA = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelend = new System.Windows.Forms.Panel();
            this.lbla = new System.Windows.Forms.Label();
            this.panelFille.SuspendLayout();
            this.panelend.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneltop
            // 
            this.paneltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltop.Location = new System.Drawing.Point(0, 0);
            this.paneltop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(400, 40);
            this.paneltop.TabIndex = 0;
            // 
            // panelFille
            // 
            this.panelFille.BackColor = System.Drawing.Color.White;
            this.panelFille.Controls.Add(this.panelA);
            this.panelFille.Controls.Add(this.panelContent);
            this.panelFille.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFille.Location = new System.Drawing.Point(0, 40);
            this.panelFille.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFille.Name = "panelFille";
            this.panelFille.Size = new System.Drawing.Size(400, 515);
            this.panelFille.TabIndex = 1;
            // 
            // panelA
            // 
            this.panelA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelA.BackColor = System.Drawing.Color.White;
            this.panelA.Location = new System.Drawing.Point(361, 5);
            this.panelA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelA.Name = "panelA";
            this.panelA.Size = new System.Drawing.Size(35, 478);
            this.panelA.TabIndex = 2;
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.AutoScroll = true;
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Location = new System.Drawing.Point(12, 8);
            this.panelContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(344, 469);
            this.panelContent.TabIndex = 1;
            // 
            // panelend
            // 
            this.panelend.Controls.Add(this.lbla);
            this.panelend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelend.Location = new System.Drawing.Point(0, 525);
            this.panelend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelend.Name = "panelend";
            this.panelend.Size = new System.Drawing.Size(400, 30);
            this.panelend.TabIndex = 2;
            // 
            // lbla
            // 
            this.lbla.AutoSize = true;
            this.lbla.Enabled = false;
            this.lbla.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lbla.Location = new System.Drawing.Point(371, 2);
            this.lbla.Name = "lbla";
            this.lbla.Size = new System.Drawing.Size(17, 17);
            this.lbla.TabIndex = 0;
            this.lbla.Text = "A";
            this.lbla.Visible = false;
            // 
            // UCTestRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.panelend);
            this.Controls.Add(this.panelFille);
            this.Controls.Add(this.paneltop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCTestRoom";
            this.Size = new System.Drawing.Size(400, 555);
            this.panelFille.ResumeLayout(false);
            this.panelend.ResumeLayout(false);
            this.panelend.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paneltop;
        private System.Windows.Forms.Panel panelFille;
        private System.Windows.Forms.Panel panelend;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelA;
        private System.Windows.Forms.Label lbla;
    }
}
