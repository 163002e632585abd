/*
 * Shows a short notice in a dialog based on the shared big-message form, with a caption, a
 * centered message label and a bottom close strip. The constructor wires the handlers before
 * setting the texts, so the message change triggers centering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.ICore;
using DorlaTo.Model;

namespace DorlaTo.Read.Controls
{
    public class NoticeDialog : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// Registor must run before infolbl.Text is set, because the AutoSize label resizes when
        /// its text changes and that SizeChanged event centers it.
        /// </summary>
        public NoticeDialog(string caption,string label)
        {
            InitializeComponent();
            SetFontForControl();
            Registor();
            this.Text = caption;
            this.infolbl.Text = label;
        }

        #endregion

        #region 界面初始化
        private void SetFontForControl()
        {
            this.closeBtn.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
            this.infolbl.Font = FontHelper.Instance.SongTiFont(7.8f, FontStyle.Regular);
        }
        #endregion

        #region 事件注册
        private void Registor()
        {
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            this.closePanel.Click += new EventHandler(this.closePanel_Click);
            this.infolbl.SizeChanged += new EventHandler(this.infolbl_SizeChanged);
        }
        #endregion

        #region 控件的事件

        /// <summary>
        /// A click anywhere on the bottom strip, not only on the label inside it, closes the
        /// dialog.
        /// </summary>
        private void closePanel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void infolbl_SizeChanged(object sender, EventArgs e)
        {
            // Centers against the whole form width and keeps Y; e.g. a 350-wide form and 100-wide
            // label give X = 125.
            this.infolbl.Location = new Point((this.Width - this.infolbl.Width) / 2, this.infolbl.Location.Y);
        }
       

        #endregion

        /// <summary>
        /// The base form is disposed whether or not the container exists.
        /// </summary>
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
            closePanel = new System.Windows.Forms.Panel();
            closeBtn = new System.Windows.Forms.Label();
            infolbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pbxClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pspliter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctIco).BeginInit();
            closePanel.SuspendLayout();
            SuspendLayout();
            // 
            // pbxClose
            // 
            pbxClose.Location = new System.Drawing.Point(316, 12);
            // 
            // pspliter
            // 
            pspliter.Location = new System.Drawing.Point(303, 0);
            // 
            // btnIco
            // 
            btnIco.FlatAppearance.BorderSize = 0;
            btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnIco.Location = new System.Drawing.Point(304, 8);
            // 
            // closePanel
            // 
            closePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            closePanel.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            closePanel.Controls.Add(closeBtn);
            closePanel.Location = new System.Drawing.Point(1, 105);
            closePanel.Name = "closePanel";
            closePanel.Size = new System.Drawing.Size(350, 27);
            closePanel.TabIndex = 5;
            // 
            // closeBtn
            // 
            closeBtn.AutoSize = true;
            closeBtn.Location = new System.Drawing.Point(157, 3);
            closeBtn.Name = "closeBtn";
            closeBtn.Size = new System.Drawing.Size(39, 20);
            closeBtn.TabIndex = 0;
            closeBtn.Text = "关闭";
            // 
            // infolbl
            // 
            infolbl.AutoSize = true;
            infolbl.ForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            infolbl.Location = new System.Drawing.Point(130, 63);
            infolbl.Name = "infolbl";
            infolbl.Size = new System.Drawing.Size(93, 19);
            infolbl.TabIndex = 7;
            infolbl.Text = "正在同步下载";
            // 
            // NoticeDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(352, 147);
            Controls.Add(infolbl);
            Controls.Add(closePanel);
            Name = "NoticeDialog";
            Text = "提示";
            Controls.SetChildIndex(closePanel, 0);
            Controls.SetChildIndex(infolbl, 0);
            Controls.SetChildIndex(pbxClose, 0);
            Controls.SetChildIndex(pspliter, 0);
            Controls.SetChildIndex(btnIco, 0);
            Controls.SetChildIndex(pctIco, 0);
            ((System.ComponentModel.ISupportInitialize)pbxClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)pspliter).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctIco).EndInit();
            closePanel.ResumeLayout(false);
            closePanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel closePanel;
        private Label infolbl;
        private Label closeBtn;
    }
}
