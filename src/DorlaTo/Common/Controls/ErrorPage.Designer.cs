using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.Common.Controls
{
    partial class ErrorPage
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.iconPic = new System.Windows.Forms.PictureBox();
            this.refreshBtn = new ButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.iconPic);
            this.panel1.Controls.Add(this.refreshBtn);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(76, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 163);
            this.panel1.TabIndex = 47;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.label1.Location = new System.Drawing.Point(111, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 39);
            this.label1.TabIndex = 1;
            this.label1.Text = "加载失败";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iconPic
            // 
            this.iconPic.Location = new System.Drawing.Point(0, 0);
            this.iconPic.Name = "iconPic";
            this.iconPic.Size = new System.Drawing.Size(80, 70);
            this.iconPic.TabIndex = 0;
            this.iconPic.TabStop = false;
            // 
            // refreshBtn
            // 
            this.refreshBtn.BackColor = System.Drawing.Color.White;
            this.refreshBtn.DownBackColor = System.Drawing.Color.White;
            this.refreshBtn.DownFontColor = System.Drawing.Color.Black;
            this.refreshBtn.DownImage = null;
            this.refreshBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.refreshBtn.FlatAppearance.BorderSize = 0;
            this.refreshBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.refreshBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.refreshBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.refreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshBtn.ForeColor = System.Drawing.Color.Black;
            this.refreshBtn.HandleEvent = true;
            this.refreshBtn.HoverFontColor = System.Drawing.Color.Black;
            this.refreshBtn.HoverImage = null;
            this.refreshBtn.IsDefault1 = false;
            this.refreshBtn.Location = new System.Drawing.Point(0, 89);
            this.refreshBtn.Mode = false;
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.NormalBackColor = System.Drawing.Color.White;
            this.refreshBtn.NormalFontColor = System.Drawing.Color.Black;
            this.refreshBtn.NormalImage = null;
            this.refreshBtn.Selected = false;
            this.refreshBtn.SelectedFontColor = System.Drawing.Color.Black;
            this.refreshBtn.SelectedImage = null;
            this.refreshBtn.Size = new System.Drawing.Size(287, 72);
            this.refreshBtn.TabIndex = 3;
            this.refreshBtn.Text = "刷    新";
            this.refreshBtn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.label2.Location = new System.Drawing.Point(90, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "请检查网络环境后重试";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCSXMoveErrorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "UCSXMoveErrorPage";
            this.Size = new System.Drawing.Size(439, 297);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox iconPic;
        private ButtonEx refreshBtn;
        private System.Windows.Forms.Label label2;
    }
}
