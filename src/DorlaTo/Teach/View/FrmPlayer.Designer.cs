using DorlaTo.Common.Controls.CustomButton;
namespace DorlaTo.Teach.View
{
    partial class FrmPlayer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageButton btnBackBoard;
        private ImageButton btnClose;
        private ImageButton btnMin;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBackBoard = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnClose = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.btnMin = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.SuspendLayout();
            // 
            // btnBackBoard
            // 
            this.btnBackBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBackBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.btnBackBoard.IsSelected = false;
            this.btnBackBoard.Location = new System.Drawing.Point(0, 321);
            this.btnBackBoard.Name = "btnBackBoard";
            this.btnBackBoard.Size = new System.Drawing.Size(64, 64);
            this.btnBackBoard.TabIndex = 0;
            this.btnBackBoard.Text = "imageButton1";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.btnClose.IsSelected = false;
            this.btnClose.Location = new System.Drawing.Point(420, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(35, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "imageButton2";
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.btnMin.IsSelected = false;
            this.btnMin.Location = new System.Drawing.Point(385, 340);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(35, 35);
            this.btnMin.TabIndex = 2;
            this.btnMin.Text = "imageButton3";
            // 
            // FrmPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 387);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBackBoard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPlayer";
            this.ShowIcon = false;
            this.Text = "FrmPlayer";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.ResumeLayout(false);

        }

        #endregion

    }
}
