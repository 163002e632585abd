using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.CommonCon.Strock.Speech;
using DorlaTo.PinYinPro;
using word = DorlaTo.Model.LearningDB.word;
using DorlaTo.Common.Controls.CustomButton;

namespace FontStock
{
    partial class FrmHanziInfo
    {
        private System.ComponentModel.IContainer components;
        private UcStrokes ucStrokes1;
        private System.Windows.Forms.Label lbzhuyin;
        private ButtonEx btnPronunciation;
        private ButtonEx btnstrokes;
        private ButtonEx btnRadical;
        private ButtonEx btnStructure;
        private System.Windows.Forms.Panel panel1;
        private ButtonEx btnexit;
        private System.Windows.Forms.Label lbMemo;
        private UcTooltipEx ucStrock;
        private UcTooltipEx ucPronance;
        private LabelEx lbNext;
        private LabelEx lblianxu;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbzhuyin = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucStrock = new UcTooltipEx();
            this.lbNext = new LabelEx();
            this.lblianxu = new LabelEx();
            this.ucPronance = new UcTooltipEx();
            this.lbMemo = new System.Windows.Forms.Label();
            this.btnexit = new ButtonEx();
            this.btnStructure = new ButtonEx();
            this.ucStrokes1 = new UcStrokes();
            this.btnRadical = new ButtonEx();
            this.btnstrokes = new ButtonEx();
            this.btnPronunciation = new ButtonEx();
            this.panel1.SuspendLayout();
            this.ucStrock.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbzhuyin
            // 
            this.lbzhuyin.AutoSize = true;
            this.lbzhuyin.BackColor = System.Drawing.Color.Transparent;
            this.lbzhuyin.Font = new System.Drawing.Font("Century Gothic", 60F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbzhuyin.ForeColor = System.Drawing.Color.Red;
            this.lbzhuyin.Location = new System.Drawing.Point(282, 74);
            this.lbzhuyin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbzhuyin.Name = "lbzhuyin";
            this.lbzhuyin.Size = new System.Drawing.Size(145, 60);
            this.lbzhuyin.TabIndex = 1;
            this.lbzhuyin.Text = "chai";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel1.Controls.Add(this.ucStrock);
            this.panel1.Controls.Add(this.ucPronance);
            this.panel1.Controls.Add(this.lbMemo);
            this.panel1.Controls.Add(this.btnexit);
            this.panel1.Controls.Add(this.btnStructure);
            this.panel1.Controls.Add(this.ucStrokes1);
            this.panel1.Controls.Add(this.btnRadical);
            this.panel1.Controls.Add(this.lbzhuyin);
            this.panel1.Controls.Add(this.btnstrokes);
            this.panel1.Controls.Add(this.btnPronunciation);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 768);
            this.panel1.TabIndex = 6;
            // 
            // ucStrock
            // 
            this.ucStrock.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ucStrock.ClientSize = new System.Drawing.Size(122, 84);
            this.ucStrock.Controls.Add(this.lbNext);
            this.ucStrock.Controls.Add(this.lblianxu);
            this.ucStrock.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ucStrock.Location = new System.Drawing.Point(641, 227);
            this.ucStrock.Name = "ucStrock";
            this.ucStrock.ShowType = StrockType.Pronunciation;
            this.ucStrock.Visible = false;
            // 
            // lbNext
            // 
            this.lbNext.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lbNext.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbNext.Location = new System.Drawing.Point(4, 42);
            this.lbNext.Name = "lbNext";
            this.lbNext.NormalForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbNext.Selected = false;
            this.lbNext.SelectedColor = System.Drawing.Color.FromArgb(134, 189, 235);
            this.lbNext.SelectedForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lbNext.Size = new System.Drawing.Size(104, 38);
            this.lbNext.TabIndex = 12;
            this.lbNext.Text = "分步";
            this.lbNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblianxu
            // 
            this.lblianxu.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblianxu.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblianxu.Location = new System.Drawing.Point(4, 4);
            this.lblianxu.Name = "lblianxu";
            this.lblianxu.NormalForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblianxu.Selected = false;
            this.lblianxu.SelectedColor = System.Drawing.Color.FromArgb(134, 189, 235);
            this.lblianxu.SelectedForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblianxu.Size = new System.Drawing.Size(104, 38);
            this.lblianxu.TabIndex = 10;
            this.lblianxu.Text = "连续";
            this.lblianxu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucPronance
            // 
            this.ucPronance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ucPronance.ClientSize = new System.Drawing.Size(122, 70);
            this.ucPronance.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ucPronance.Location = new System.Drawing.Point(641, 154);
            this.ucPronance.Name = "ucPronance";
            this.ucPronance.ShowType = StrockType.Pronunciation;
            this.ucPronance.Visible = false;
            // 
            // lbMemo
            // 
            this.lbMemo.AutoSize = true;
            this.lbMemo.BackColor = System.Drawing.Color.Transparent;
            this.lbMemo.ForeColor = System.Drawing.Color.Red;
            this.lbMemo.Location = new System.Drawing.Point(300, 594);
            this.lbMemo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(107, 39);
            this.lbMemo.TabIndex = 7;
            this.lbMemo.Text = "月字旁";
            // 
            // btnexit
            // 
            this.btnexit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnexit.BackColor = System.Drawing.Color.Transparent;
            this.btnexit.DownBackColor = System.Drawing.Color.Transparent;
            this.btnexit.DownFontColor = System.Drawing.Color.Black;
            this.btnexit.DownImage = null;
            this.btnexit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnexit.FlatAppearance.BorderSize = 0;
            this.btnexit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnexit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnexit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnexit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnexit.Font = new System.Drawing.Font("SimSun", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnexit.ForeColor = System.Drawing.Color.Black;
            this.btnexit.HandleEvent = true;
            this.btnexit.HoverFontColor = System.Drawing.Color.Black;
            this.btnexit.HoverImage = null;
            this.btnexit.IsDefault1 = false;
            this.btnexit.Location = new System.Drawing.Point(902, 619);
            this.btnexit.Mode = false;
            this.btnexit.Name = "btnexit";
            this.btnexit.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnexit.NormalFontColor = System.Drawing.Color.Black;
            this.btnexit.NormalImage = null;
            this.btnexit.Selected = false;
            this.btnexit.SelectedFontColor = System.Drawing.Color.Black;
            this.btnexit.SelectedImage = null;
            this.btnexit.Size = new System.Drawing.Size(74, 30);
            this.btnexit.TabIndex = 6;
            this.btnexit.UseVisualStyleBackColor = false;
            // 
            // btnStructure
            // 
            this.btnStructure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStructure.BackColor = System.Drawing.Color.Transparent;
            this.btnStructure.DownBackColor = System.Drawing.Color.Transparent;
            this.btnStructure.DownFontColor = System.Drawing.Color.Black;
            this.btnStructure.DownImage = null;
            this.btnStructure.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnStructure.FlatAppearance.BorderSize = 0;
            this.btnStructure.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnStructure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStructure.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStructure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStructure.ForeColor = System.Drawing.Color.Black;
            this.btnStructure.HandleEvent = true;
            this.btnStructure.HoverFontColor = System.Drawing.Color.Black;
            this.btnStructure.HoverImage = null;
            this.btnStructure.IsDefault1 = false;
            this.btnStructure.Location = new System.Drawing.Point(776, 406);
            this.btnStructure.Mode = false;
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnStructure.NormalFontColor = System.Drawing.Color.Black;
            this.btnStructure.NormalImage = null;
            this.btnStructure.Selected = false;
            this.btnStructure.SelectedFontColor = System.Drawing.Color.White;
            this.btnStructure.SelectedImage = null;
            this.btnStructure.Size = new System.Drawing.Size(140, 58);
            this.btnStructure.TabIndex = 5;
            this.btnStructure.Text = "结构";
            this.btnStructure.UseVisualStyleBackColor = false;
            // 
            // ucStrokes1
            // 
            this.ucStrokes1.BackColor = System.Drawing.Color.White;
            this.ucStrokes1.ChineseChar = "差";
            this.ucStrokes1.DrawType = DrawLattice.FourlineShape;
            this.ucStrokes1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ucStrokes1.FontSize = 300F;
            this.ucStrokes1.Location = new System.Drawing.Point(130, 138);
            this.ucStrokes1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucStrokes1.Name = "ucStrokes1";
            this.ucStrokes1.Size = new System.Drawing.Size(452, 452);
            this.ucStrokes1.StrokePronunciation = null;
            this.ucStrokes1.TabIndex = 0;
            this.ucStrokes1.UsePronance = false;
            // 
            // btnRadical
            // 
            this.btnRadical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRadical.BackColor = System.Drawing.Color.Transparent;
            this.btnRadical.DownBackColor = System.Drawing.Color.Transparent;
            this.btnRadical.DownFontColor = System.Drawing.Color.Black;
            this.btnRadical.DownImage = null;
            this.btnRadical.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRadical.FlatAppearance.BorderSize = 0;
            this.btnRadical.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnRadical.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRadical.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRadical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRadical.ForeColor = System.Drawing.Color.Black;
            this.btnRadical.HandleEvent = true;
            this.btnRadical.HoverFontColor = System.Drawing.Color.Black;
            this.btnRadical.HoverImage = null;
            this.btnRadical.IsDefault1 = false;
            this.btnRadical.Location = new System.Drawing.Point(776, 322);
            this.btnRadical.Mode = false;
            this.btnRadical.Name = "btnRadical";
            this.btnRadical.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnRadical.NormalFontColor = System.Drawing.Color.Black;
            this.btnRadical.NormalImage = null;
            this.btnRadical.Selected = false;
            this.btnRadical.SelectedFontColor = System.Drawing.Color.White;
            this.btnRadical.SelectedImage = null;
            this.btnRadical.Size = new System.Drawing.Size(140, 58);
            this.btnRadical.TabIndex = 4;
            this.btnRadical.Text = "部首";
            this.btnRadical.UseVisualStyleBackColor = false;
            // 
            // btnstrokes
            // 
            this.btnstrokes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnstrokes.BackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.DownBackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.DownFontColor = System.Drawing.Color.Black;
            this.btnstrokes.DownImage = null;
            this.btnstrokes.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnstrokes.FlatAppearance.BorderSize = 0;
            this.btnstrokes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnstrokes.ForeColor = System.Drawing.Color.Black;
            this.btnstrokes.HandleEvent = true;
            this.btnstrokes.HoverFontColor = System.Drawing.Color.Black;
            this.btnstrokes.HoverImage = null;
            this.btnstrokes.IsDefault1 = false;
            this.btnstrokes.Location = new System.Drawing.Point(776, 238);
            this.btnstrokes.Mode = false;
            this.btnstrokes.Name = "btnstrokes";
            this.btnstrokes.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnstrokes.NormalFontColor = System.Drawing.Color.Black;
            this.btnstrokes.NormalImage = null;
            this.btnstrokes.Selected = false;
            this.btnstrokes.SelectedFontColor = System.Drawing.Color.White;
            this.btnstrokes.SelectedImage = null;
            this.btnstrokes.Size = new System.Drawing.Size(140, 58);
            this.btnstrokes.TabIndex = 3;
            this.btnstrokes.Text = "笔顺";
            this.btnstrokes.UseVisualStyleBackColor = false;
            // 
            // btnPronunciation
            // 
            this.btnPronunciation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPronunciation.BackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.DownBackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.DownFontColor = System.Drawing.Color.Black;
            this.btnPronunciation.DownImage = null;
            this.btnPronunciation.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPronunciation.FlatAppearance.BorderSize = 0;
            this.btnPronunciation.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPronunciation.ForeColor = System.Drawing.Color.Black;
            this.btnPronunciation.HandleEvent = true;
            this.btnPronunciation.HoverFontColor = System.Drawing.Color.Black;
            this.btnPronunciation.HoverImage = null;
            this.btnPronunciation.IsDefault1 = false;
            this.btnPronunciation.Location = new System.Drawing.Point(776, 154);
            this.btnPronunciation.Mode = false;
            this.btnPronunciation.Name = "btnPronunciation";
            this.btnPronunciation.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnPronunciation.NormalFontColor = System.Drawing.Color.Black;
            this.btnPronunciation.NormalImage = null;
            this.btnPronunciation.Selected = false;
            this.btnPronunciation.SelectedFontColor = System.Drawing.Color.White;
            this.btnPronunciation.SelectedImage = null;
            this.btnPronunciation.Size = new System.Drawing.Size(140, 58);
            this.btnPronunciation.TabIndex = 2;
            this.btnPronunciation.Text = "发音";
            this.btnPronunciation.UseVisualStyleBackColor = false;
            // 
            // FrmHanziInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(979, 653);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmHanziInfo";
            this.Text = "汉字详细信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ucStrock.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
