namespace DorlaTo.NoticeCenter {
    partial class UcSysMsgItem {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
			this.labtitle = new System.Windows.Forms.Label();
			this.labdesc = new System.Windows.Forms.Label();
			this.labdate = new System.Windows.Forms.Label();
			this.labnoticeid = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labtitle
			// 
			this.labtitle.AutoEllipsis = true;
			this.labtitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.labtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(163)))));
			this.labtitle.Location = new System.Drawing.Point(14, 14);
			this.labtitle.Name = "labtitle";
			this.labtitle.Size = new System.Drawing.Size(328, 17);
			this.labtitle.TabIndex = 2;
			this.labtitle.Text = "名博中心";
			// 
			// labdesc
			// 
			this.labdesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labdesc.AutoEllipsis = true;
			this.labdesc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.labdesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
			this.labdesc.Location = new System.Drawing.Point(116, 14);
			this.labdesc.Name = "labdesc";
			this.labdesc.Size = new System.Drawing.Size(347, 12);
			this.labdesc.TabIndex = 3;
			this.labdesc.Text = "名博中心名博中心名博中心名博中心名博中心名博中心名博中心名博中心名博中心名博中心";
			this.labdesc.Visible = false;
			// 
			// labdate
			// 
			this.labdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labdate.AutoSize = true;
			this.labdate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.labdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(73)))), ((int)(((byte)(72)))));
			this.labdate.Location = new System.Drawing.Point(513, 19);
			this.labdate.Name = "labdate";
			this.labdate.Size = new System.Drawing.Size(53, 12);
			this.labdate.TabIndex = 4;
			this.labdate.Text = "名博中心";
			// 
			// labnoticeid
			// 
			this.labnoticeid.AutoSize = true;
			this.labnoticeid.Location = new System.Drawing.Point(72, 44);
			this.labnoticeid.Name = "labnoticeid";
			this.labnoticeid.Size = new System.Drawing.Size(41, 12);
			this.labnoticeid.TabIndex = 5;
			this.labnoticeid.Text = "label1";
			this.labnoticeid.Visible = false;
			// 
			// UcSysMsgItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.labnoticeid);
			this.Controls.Add(this.labdate);
			this.Controls.Add(this.labdesc);
			this.Controls.Add(this.labtitle);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.Name = "UcSysMsgItem";
			this.Size = new System.Drawing.Size(647, 43);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Label labdesc;
        private System.Windows.Forms.Label labdate;
        private System.Windows.Forms.Label labnoticeid;
    }
}
