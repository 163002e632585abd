namespace DorlaTo.Core.View
{
    partial class FrmSpecialActiveity
    {
        /// <summary>
        /// 设计器变量。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbltitle = new System.Windows.Forms.Label();
            this.lblcontent = new System.Windows.Forms.Label();
            this.btnenter = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.SuspendLayout();
            // 
            // lbltitle
            // 
            this.lbltitle.AutoEllipsis = true;
            this.lbltitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lbltitle.Location = new System.Drawing.Point(16, 58);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(313, 23);
            this.lbltitle.TabIndex = 5;
            this.lbltitle.Text = "label1";
            // 
            // lblcontent
            // 
            this.lblcontent.AutoEllipsis = true;
            this.lblcontent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.lblcontent.Location = new System.Drawing.Point(17, 95);
            this.lblcontent.Name = "lblcontent";
            this.lblcontent.Size = new System.Drawing.Size(312, 95);
            this.lblcontent.TabIndex = 7;
            this.lblcontent.Text = "label2dsdsd sdsdsdsdsdsdsdsddsds sdsd dsdsdsdsdsdsdsdsdsdsdsds";
            // 
            // btnenter
            // 
            this.btnenter.BackColor = System.Drawing.Color.Transparent;
            this.btnenter.DownBackColor = System.Drawing.Color.Transparent;
            this.btnenter.DownFontColor = System.Drawing.Color.White;
            this.btnenter.DownImage = null;
            this.btnenter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnenter.FlatAppearance.BorderSize = 0;
            this.btnenter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnenter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnenter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnenter.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnenter.ForeColor = System.Drawing.Color.White;
            this.btnenter.HandleEvent = true;
            this.btnenter.HoverFontColor = System.Drawing.Color.White;
            this.btnenter.HoverImage = null;
            this.btnenter.IsDefault1 = false;
            this.btnenter.Location = new System.Drawing.Point(145, 193);
            this.btnenter.Mode = false;
            this.btnenter.Name = "btnenter";
            this.btnenter.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnenter.NormalFontColor = System.Drawing.Color.White;
            this.btnenter.NormalImage = null;
            this.btnenter.Selected = false;
            this.btnenter.SelectedFontColor = System.Drawing.Color.White;
            this.btnenter.SelectedImage = null;
            this.btnenter.Size = new System.Drawing.Size(56, 24);
            this.btnenter.TabIndex = 8;
            this.btnenter.Text = "详情";
            this.btnenter.UseVisualStyleBackColor = false;
            // 
            // FrmSpecialActiveity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(342, 244);
            this.Controls.Add(this.btnenter);
            this.Controls.Add(this.lblcontent);
            this.Controls.Add(this.lbltitle);
            this.Name = "FrmSpecialActiveity";
            this.Text = "推荐";
            this.Controls.SetChildIndex(this.lbltitle, 0);
            this.Controls.SetChildIndex(this.lblcontent, 0);
            this.Controls.SetChildIndex(this.btnenter, 0);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
