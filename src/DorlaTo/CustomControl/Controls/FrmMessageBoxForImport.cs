/*
 * Shows a message dialog built on the base big-message form. Each constructor first runs
 * InitializeComponent, which creates the controls. It then puts the message and optional hint into
 * two labels and may show a warning icon. InitialData then loads the icon and button images from
 * ImageResource. The only button sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls;
namespace DorlaTo.CustomControl.Controls
{
    public class FrmMessageBoxForImport : FrmBaseBigMsgDlg
    {
        private System.Windows.Forms.Panel panel1;
        private DorlaTo.Common.Controls.CustomButton.ImageButton btnEnter;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblTISHI;
        private System.Windows.Forms.PictureBox pboxico;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        /// <summary>
        /// 消息框,只显示要显示的目标信息(无提示,无图标)
        /// </summary>
        /// <param name="msg">要显示的目标信息</param>
        public FrmMessageBoxForImport(string msg)
        {
            InitializeComponent();

            lblMsg.Text = msg;

            // Clears the hint text that InitializeComponent assigns by default, so only msg is
            // shown.
            lblTISHI.Text = "";
            pboxico.Visible = false;

            InitialData(false);
        }

        /// <summary>
        /// 消息框,显示要显示的目标信息及提示信息
        /// </summary>
        /// <param name="msg">要显示的目标信息</param>
        /// <param name="tishi">要显示的提示信息</param>
        /// <param name="IsShowICO">图标状态</param>
        public FrmMessageBoxForImport(string msg, string tishi, bool IsShowICO)
        {
            InitializeComponent();

            lblMsg.Text = msg;
            lblTISHI.Text = tishi;

            pboxico.Visible = IsShowICO;

            if (IsShowICO)
            {
                // The icon box sits at y 80 and is 50 high, so both labels move down 50 to clear
                // it (lblMsg from 107 to 157, lblTISHI from 143 to 193). Both stay above panel1,
                // which starts at y 239.
                this.lblMsg.Location = new Point(lblMsg.Location.X, lblMsg.Location.Y + 50);
                this.lblTISHI.Location = new Point(lblTISHI.Location.X, lblTISHI.Location.Y + 50);
            }


            InitialData(IsShowICO);
        }

        #endregion

        #region 重载

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion

        #region 事件
        private void btn1_Click(object sender, System.EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 初始化方法
        private void InitialData(bool isshowIco)
        {
            // Skips loading resources in the designer; the warning image is loaded only when the
            // icon is shown.
            if (!this.DesignMode)
            {
                if (isshowIco)
                {
                    pboxico.Image = ImageResource.massageBigDlg_warning;
                }

                //获得按钮图片set
                btnEnter.HoverImage = ImageResource.massageBigDlg_down_over;
                btnEnter.NormalImage = ImageResource.massageBigDlg_down_up;
                btnEnter.PushedImage = ImageResource.massageBigDlg_down_down;
                btnEnter.SelectedImage = ImageResource.massageBigDlg_down_up;
            }
        }
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also positions the controls this form inherits from its base dialog, to fit the 452-wide
        /// client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEnter = new DorlaTo.Common.Controls.CustomButton.ImageButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblTISHI = new System.Windows.Forms.Label();
            this.pboxico = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxico)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(416, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(403, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(404, 8);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.btnEnter);
            this.panel1.Location = new System.Drawing.Point(1, 239);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 78);
            this.panel1.TabIndex = 5;
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Transparent;
            this.btnEnter.IsSelected = false;
            this.btnEnter.Location = new System.Drawing.Point(148, 19);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(155, 44);
            this.btnEnter.TabIndex = 0;
            this.btnEnter.Text = "imageButton1";
            this.btnEnter.Click += new System.EventHandler(this.btn1_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lblMsg.Location = new System.Drawing.Point(45, 107);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(372, 23);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTISHI
            // 
            this.lblTISHI.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTISHI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(105)))), ((int)(((byte)(123)))));
            this.lblTISHI.Location = new System.Drawing.Point(45, 143);
            this.lblTISHI.Name = "lblTISHI";
            this.lblTISHI.Size = new System.Drawing.Size(372, 23);
            this.lblTISHI.TabIndex = 7;
            this.lblTISHI.Text = "注意:工具只支持Win7 32位,及Winxp系统 ";
            this.lblTISHI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pboxico
            // 
            this.pboxico.Location = new System.Drawing.Point(206, 80);
            this.pboxico.Name = "pboxico";
            this.pboxico.Size = new System.Drawing.Size(50, 50);
            this.pboxico.TabIndex = 8;
            this.pboxico.TabStop = false;
            // 
            // FrmMessageBoxForImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 332);
            this.Controls.Add(this.pboxico);
            this.Controls.Add(this.lblTISHI);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMsg);
            this.Name = "FrmMessageBoxForImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.lblTISHI, 0);
            this.Controls.SetChildIndex(this.pboxico, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxico)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
