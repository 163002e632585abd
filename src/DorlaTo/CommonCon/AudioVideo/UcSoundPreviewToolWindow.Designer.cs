using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.AudioVideo
{
    public partial class UcSoundPreviewToolWindow
    {
        UcSoundToolWindow ucSoundToolWindow1;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnStart;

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
/// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.DownFontColor = System.Drawing.Color.Black;
            this.btnStart.DownImage = null;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.HoverFontColor = System.Drawing.Color.Black;
            this.btnStart.HoverImage = null;
            this.btnStart.Location = new System.Drawing.Point(1, -3);
            this.btnStart.Mode = true;
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalFontColor = System.Drawing.Color.Black;
            this.btnStart.NormalImage = null;
            this.btnStart.Selected = false;
            this.btnStart.SelectedFontColor = System.Drawing.Color.Black;
            this.btnStart.SelectedImage = null;
            this.btnStart.Size = new System.Drawing.Size(36, 42);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "buttonEx1";
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // UcSoundPreviewToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStart);
            this.Name = "UcSoundPreviewToolWindow";
            this.Size = new System.Drawing.Size(38, 36);
            this.ResumeLayout(false);

        }
    }
}
