/*
 * Builds a modal confirmation dialog that shows a homework's name, the class it is published to
 * and its deadline, with cancel and confirm buttons. Callers construct it, pass the three texts to
 * SetInfo and show it, and the button clicks set DialogResult to Cancel or OK. The constructor
 * creates the controls, then sets fonts and loads the button skin images. When the form is
 * disposed, those images are set back to null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// pbxClose and pspliter are not declared here, so they come from FrmBaseBigMsgDlg;
    /// InitializeComponent only moves them to fit this dialog's 372-pixel width.
    /// </summary>
    public class FrmAlert : FrmBaseBigMsgDlg
    {
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        /// <summary>
        /// lbname, lbclass and lbrq hold the values from SetInfo; label1, label4 and label6 are
        /// their fixed captions on the same rows.
        /// </summary>
        private Label lbname;
        private Label lbclass;
        private Label label4;
        private Label lbrq;
        private Label label6;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pcancle;
        private DorlaTo.Common.Controls.CustomButton.PictureButton pok;

        /// <summary>
        /// InitializeComponent must run first, because the font, image and event helpers below use
        /// the controls it creates.
        /// </summary>
        public FrmAlert()
        {
            InitializeComponent();
            SetFontForControl();//设置字体
            this.initimg();//初始化图片
            this.registerEvent();//注册事件

        }

        /// <summary>
        /// 设置控件字体
        /// </summary>
        private void SetFontForControl()
        {
            // Fonts are set in code after InitializeComponent, so they replace the designer fonts.
            // Labels use 14pt and buttons 12pt.
            this.label1.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.lbname.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.lbclass.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.label4.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.lbrq.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.label6.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);

            this.pcancle.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
            this.pok.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);

        }
        #region 事件注册
        private void registerEvent()
        {
            // When the form is disposed, all four skin images on both buttons are cleared.
            this.Disposed += (o, e) =>
            {
                this.disposeimg();//释放图片
                this.unregisterEvent();//移除监听
            };
        }

        private void unregisterEvent()
        {
            this.Disposed -= (o, e) =>
            {
                this.disposeimg();//释放图片
            };
        }
        #endregion

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void initimg()
        {
            //常用按钮
            this.pok.SetImage(t => t.DownImage, ImageResource.read_readtoolbar_Button_Submit_down);
            this.pok.SetImage(t => t.HoverImage, ImageResource.read_readtoolbar_Button_Submit_over);
            this.pok.SetImage(t => t.NormalImage, ImageResource.read_readtoolbar_Button_Submit_up);
            // The selected state reuses the down image, so a selected button looks pressed.
            this.pok.SetImage(t => t.SelectedImage, ImageResource.read_readtoolbar_Button_Submit_down);
            // The cancel button gets the same four Submit images as the confirm button, so the two
            // differ only in their text.
            this.pcancle.SetImage(t => t.DownImage, ImageResource.read_readtoolbar_Button_Submit_down);
            this.pcancle.SetImage(t => t.HoverImage, ImageResource.read_readtoolbar_Button_Submit_over);
            this.pcancle.SetImage(t => t.NormalImage, ImageResource.read_readtoolbar_Button_Submit_up);
            this.pcancle.SetImage(t => t.SelectedImage, ImageResource.read_readtoolbar_Button_Submit_down);
        }

        /// <summary>
        /// 释放图片资源
        /// </summary>
        private void disposeimg()
        {
            //常用按钮
            this.pok.SetImage(t => t.DownImage, null);
            this.pok.SetImage(t => t.HoverImage, null);
            this.pok.SetImage(t => t.NormalImage, null);
            this.pok.SetImage(t => t.SelectedImage, null);
            // These clear the same four slots that initimg filled on each button.
            this.pcancle.SetImage(t => t.DownImage, null);
            this.pcancle.SetImage(t => t.HoverImage, null);
            this.pcancle.SetImage(t => t.NormalImage, null);
            this.pcancle.SetImage(t => t.SelectedImage, null);
        }
        /// <summary>
        /// Fills the three value labels. Each is fixed at 207x18 and not auto-sized, so long text
        /// gets cut off instead of growing the dialog.
        /// </summary>
        public void SetInfo(string name, string classes, string rq)
        {
            // The labels show the strings exactly as given, with no formatting, so the caller must
            // pass rq already formatted as a date.
            this.lbclass.Text = classes;
            this.lbname.Text = name;
            this.lbrq.Text = rq;
        }

        private void pcancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
            DialogResult = DialogResult.Cancel;
        }

        private void pok_Click(object sender, EventArgs e)
        {
            // The Enter key also leads here, because InitializeComponent sets pok as AcceptButton;
            // Esc reaches pcancle through CancelButton.
            DialogResult = DialogResult.OK;
        }

        #region 系统窗口生成的代码
        /// <summary>
        /// Only disposes the designer container when called from Dispose(); the base class releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs even when disposing is false, so the base form can always release
            // its own resources.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each SetChildIndex(x, 0) near the end moves x to the front, so the last call leaves pok
        /// on top of the z-order and label1 lowest of those listed. The BeginInit and EndInit pairs
        /// on the four picture controls bracket the property changes made between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbname = new System.Windows.Forms.Label();
            this.lbclass = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbrq = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pcancle = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            this.pok = new DorlaTo.Common.Controls.CustomButton.PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pok)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(342, 5);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(326, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(53, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "作业名称:";
            // 
            // lbname
            // 
            this.lbname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbname.Location = new System.Drawing.Point(127, 62);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(207, 18);
            this.lbname.TabIndex = 4;
            this.lbname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbclass
            // 
            this.lbclass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbclass.Location = new System.Drawing.Point(127, 100);
            this.lbclass.Name = "lbclass";
            this.lbclass.Size = new System.Drawing.Size(207, 18);
            this.lbclass.TabIndex = 6;
            this.lbclass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(53, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "发布对象:";
            // 
            // lbrq
            // 
            this.lbrq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbrq.Location = new System.Drawing.Point(127, 138);
            this.lbrq.Name = "lbrq";
            this.lbrq.Size = new System.Drawing.Size(207, 18);
            this.lbrq.TabIndex = 8;
            this.lbrq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(53, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "截止日期:";
            // 
            // pcancle
            // 
            this.pcancle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pcancle.DisenabledImage = null;
            this.pcancle.DownImage = null;
            this.pcancle.HoverImage = null;
            this.pcancle.Location = new System.Drawing.Point(77, 180);
            this.pcancle.Mode = false;
            this.pcancle.Name = "pcancle";
            this.pcancle.NormalImage = null;
            this.pcancle.Selected = false;
            this.pcancle.SelectedImage = null;
            this.pcancle.Size = new System.Drawing.Size(76, 31);
            this.pcancle.TabIndex = 9;
            this.pcancle.TabStop = false;
            this.pcancle.Text = "取消";
            this.pcancle.Click += new System.EventHandler(this.pcancle_Click);
            // 
            // pok
            // 
            this.pok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pok.DisenabledImage = null;
            this.pok.DownImage = null;
            this.pok.HoverImage = null;
            this.pok.Location = new System.Drawing.Point(204, 180);
            this.pok.Mode = false;
            this.pok.Name = "pok";
            this.pok.NormalImage = null;
            this.pok.Selected = false;
            this.pok.SelectedImage = null;
            this.pok.Size = new System.Drawing.Size(76, 31);
            this.pok.TabIndex = 10;
            this.pok.TabStop = false;
            this.pok.Text = "确认";
            this.pok.Click += new System.EventHandler(this.pok_Click);
            // 
            // FrmAlert
            // 
            this.AcceptButton = this.pok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.pcancle;
            this.ClientSize = new System.Drawing.Size(372, 235);
            this.Controls.Add(this.pok);
            this.Controls.Add(this.pcancle);
            this.Controls.Add(this.lbrq);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbclass);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbname);
            this.Controls.Add(this.label1);
            this.Name = "FrmAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发布提示";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.lbname, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lbclass, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lbrq, 0);
            this.Controls.SetChildIndex(this.pcancle, 0);
            this.Controls.SetChildIndex(this.pok, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
