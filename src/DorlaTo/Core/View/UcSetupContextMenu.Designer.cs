namespace DorlaTo.Core.View
{
    partial class UcSetupContextMenu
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
            this.fllZhuXiao = new System.Windows.Forms.Panel();
            this.lblZhuXiao = new System.Windows.Forms.Label();
            this.fllSeparator = new System.Windows.Forms.Panel();
            this.lblBangZhu = new System.Windows.Forms.Label();
            this.fllSheZhi = new System.Windows.Forms.Panel();
            this.lblSheZhi = new System.Windows.Forms.Label();
            this.fllBangZhu = new System.Windows.Forms.Panel();
            this.fllFanKui = new System.Windows.Forms.Panel();
            this.lblFanKui = new System.Windows.Forms.Label();
            this.fllGuanYu = new System.Windows.Forms.Panel();
            this.lblGuanYu = new System.Windows.Forms.Label();
            this.fllUpdate = new System.Windows.Forms.Panel();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.fllZhuXiao.SuspendLayout();
            this.fllSheZhi.SuspendLayout();
            this.fllBangZhu.SuspendLayout();
            this.fllFanKui.SuspendLayout();
            this.fllGuanYu.SuspendLayout();
            this.fllUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // fllZhuXiao
            // 
            this.fllZhuXiao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllZhuXiao.BackColor = System.Drawing.Color.Transparent;
            this.fllZhuXiao.Controls.Add(this.lblZhuXiao);
            this.fllZhuXiao.Location = new System.Drawing.Point(0, 164);
            this.fllZhuXiao.Margin = new System.Windows.Forms.Padding(0);
            this.fllZhuXiao.Name = "fllZhuXiao";
            this.fllZhuXiao.Size = new System.Drawing.Size(97, 30);
            this.fllZhuXiao.TabIndex = 39;
            // 
            // lblZhuXiao
            // 
            this.lblZhuXiao.BackColor = System.Drawing.Color.Transparent;
            this.lblZhuXiao.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZhuXiao.Location = new System.Drawing.Point(18, 5);
            this.lblZhuXiao.Margin = new System.Windows.Forms.Padding(0);
            this.lblZhuXiao.Name = "lblZhuXiao";
            this.lblZhuXiao.Size = new System.Drawing.Size(65, 18);
            this.lblZhuXiao.TabIndex = 1;
            // 
            // fllSeparator
            // 
            this.fllSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSeparator.BackColor = System.Drawing.Color.Transparent;
            this.fllSeparator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fllSeparator.Location = new System.Drawing.Point(0, 157);
            this.fllSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.fllSeparator.Name = "fllSeparator";
            this.fllSeparator.Size = new System.Drawing.Size(97, 7);
            this.fllSeparator.TabIndex = 38;
            // 
            // lblBangZhu
            // 
            this.lblBangZhu.BackColor = System.Drawing.Color.Transparent;
            this.lblBangZhu.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBangZhu.Location = new System.Drawing.Point(18, 5);
            this.lblBangZhu.Margin = new System.Windows.Forms.Padding(0);
            this.lblBangZhu.Name = "lblBangZhu";
            this.lblBangZhu.Size = new System.Drawing.Size(65, 18);
            this.lblBangZhu.TabIndex = 1;
            // 
            // fllSheZhi
            // 
            this.fllSheZhi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllSheZhi.BackColor = System.Drawing.Color.Transparent;
            this.fllSheZhi.Controls.Add(this.lblSheZhi);
            this.fllSheZhi.Location = new System.Drawing.Point(0, 7);
            this.fllSheZhi.Margin = new System.Windows.Forms.Padding(0);
            this.fllSheZhi.Name = "fllSheZhi";
            this.fllSheZhi.Size = new System.Drawing.Size(97, 30);
            this.fllSheZhi.TabIndex = 27;
            // 
            // lblSheZhi
            // 
            this.lblSheZhi.BackColor = System.Drawing.Color.Transparent;
            this.lblSheZhi.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSheZhi.Location = new System.Drawing.Point(18, 5);
            this.lblSheZhi.Margin = new System.Windows.Forms.Padding(0);
            this.lblSheZhi.Name = "lblSheZhi";
            this.lblSheZhi.Size = new System.Drawing.Size(65, 18);
            this.lblSheZhi.TabIndex = 1;
            // 
            // fllBangZhu
            // 
            this.fllBangZhu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllBangZhu.BackColor = System.Drawing.Color.Transparent;
            this.fllBangZhu.Controls.Add(this.lblBangZhu);
            this.fllBangZhu.Location = new System.Drawing.Point(0, 37);
            this.fllBangZhu.Margin = new System.Windows.Forms.Padding(0);
            this.fllBangZhu.Name = "fllBangZhu";
            this.fllBangZhu.Size = new System.Drawing.Size(97, 30);
            this.fllBangZhu.TabIndex = 28;
            // 
            // fllFanKui
            // 
            this.fllFanKui.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllFanKui.BackColor = System.Drawing.Color.Transparent;
            this.fllFanKui.Controls.Add(this.lblFanKui);
            this.fllFanKui.Location = new System.Drawing.Point(0, 67);
            this.fllFanKui.Margin = new System.Windows.Forms.Padding(0);
            this.fllFanKui.Name = "fllFanKui";
            this.fllFanKui.Size = new System.Drawing.Size(97, 30);
            this.fllFanKui.TabIndex = 29;
            // 
            // lblFanKui
            // 
            this.lblFanKui.BackColor = System.Drawing.Color.Transparent;
            this.lblFanKui.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFanKui.Location = new System.Drawing.Point(18, 5);
            this.lblFanKui.Margin = new System.Windows.Forms.Padding(0);
            this.lblFanKui.Name = "lblFanKui";
            this.lblFanKui.Size = new System.Drawing.Size(65, 18);
            this.lblFanKui.TabIndex = 1;
            // 
            // fllGuanYu
            // 
            this.fllGuanYu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllGuanYu.BackColor = System.Drawing.Color.Transparent;
            this.fllGuanYu.Controls.Add(this.lblGuanYu);
            this.fllGuanYu.Location = new System.Drawing.Point(0, 97);
            this.fllGuanYu.Margin = new System.Windows.Forms.Padding(0);
            this.fllGuanYu.Name = "fllGuanYu";
            this.fllGuanYu.Size = new System.Drawing.Size(97, 30);
            this.fllGuanYu.TabIndex = 31;
            // 
            // lblGuanYu
            // 
            this.lblGuanYu.BackColor = System.Drawing.Color.Transparent;
            this.lblGuanYu.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGuanYu.Location = new System.Drawing.Point(18, 5);
            this.lblGuanYu.Margin = new System.Windows.Forms.Padding(0);
            this.lblGuanYu.Name = "lblGuanYu";
            this.lblGuanYu.Size = new System.Drawing.Size(65, 18);
            this.lblGuanYu.TabIndex = 1;
            // 
            // fllUpdate
            // 
            this.fllUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fllUpdate.BackColor = System.Drawing.Color.Transparent;
            this.fllUpdate.Controls.Add(this.lblUpdate);
            this.fllUpdate.Location = new System.Drawing.Point(0, 127);
            this.fllUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.fllUpdate.Name = "fllUpdate";
            this.fllUpdate.Size = new System.Drawing.Size(97, 30);
            this.fllUpdate.TabIndex = 40;
            // 
            // lblUpdate
            // 
            this.lblUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdate.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdate.Location = new System.Drawing.Point(18, 5);
            this.lblUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(65, 18);
            this.lblUpdate.TabIndex = 1;
            // 
            // UcSetupContextMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.fllSheZhi);
            this.Controls.Add(this.fllBangZhu);
            this.Controls.Add(this.fllFanKui);
            this.Controls.Add(this.fllGuanYu);
            this.Controls.Add(this.fllUpdate);
            this.Controls.Add(this.fllSeparator);
            this.Controls.Add(this.fllZhuXiao);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcSetupContextMenu";
            this.Size = new System.Drawing.Size(97, 196);
            this.fllZhuXiao.ResumeLayout(false);
            this.fllSheZhi.ResumeLayout(false);
            this.fllBangZhu.ResumeLayout(false);
            this.fllFanKui.ResumeLayout(false);
            this.fllGuanYu.ResumeLayout(false);
            this.fllUpdate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel fllZhuXiao;
        private System.Windows.Forms.Label lblZhuXiao;
        private System.Windows.Forms.Panel fllSeparator;
        private System.Windows.Forms.Label lblBangZhu;
        private System.Windows.Forms.Panel fllSheZhi;
        private System.Windows.Forms.Label lblSheZhi;
        private System.Windows.Forms.Panel fllBangZhu;
        private System.Windows.Forms.Panel fllFanKui;
        private System.Windows.Forms.Label lblFanKui;
        private System.Windows.Forms.Panel fllGuanYu;
        private System.Windows.Forms.Label lblGuanYu;
        private System.Windows.Forms.Panel fllUpdate;
        private System.Windows.Forms.Label lblUpdate;
    }
}
