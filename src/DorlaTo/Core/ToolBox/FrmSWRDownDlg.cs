/*
 * Shows a dialog with OK and Cancel buttons on an image panel. Each button's DialogResult closes
 * the dialog with OK or Cancel when shown modally. The mouse handlers swap each button's
 * background between its normal and highlighted artwork as the pointer moves over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Core.View;
namespace DorlaTo.Core.ToolBox
{
    public class FrmSWRDownDlg : DorlaTo.Common.Controls.FrmBaseBigMsgDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private DorlaTo.Core.View.Paneltool paneltool1;
        public FrmSWRDownDlg()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These images are set only after InitializeComponent, because that is where the panel
            // and buttons are created; earlier, the fields would still be null.
            this.paneltool1.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_downBG;
            this.BtnOK.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_down_up;
            this.BtnCancel.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_cancel_up;
        }
        /// <summary>
        /// Entering one button also resets the other to its normal image. This keeps only one
        /// button highlighted even if the other's MouseLeave was missed.
        /// </summary>
        private void BtnOK_MouseEnter(object sender, EventArgs e) {
            this.BtnOK.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_down_select;
            this.BtnCancel.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_cancel_up;
        }
        private void BtnCancel_MouseEnter(object sender, EventArgs e) {
            this.BtnOK.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_down_up;
            this.BtnCancel.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_cancel_select;
        }
        /// <summary>
        /// Leaving restores only the button being left, so the other button's image stays as it is.
        /// </summary>
        private void BtnOK_MouseLeave(object sender, EventArgs e) {
            this.BtnOK.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_down_up;
        }
        private void BtnCancel_MouseLeave(object sender, EventArgs e) {
            this.BtnCancel.BackgroundImage = DorlaTo.Common.Res.ImageResource.core_tool_cancel_up;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose call, not from the
            // finalizer path; the base is disposed either way.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.paneltool1 = new DorlaTo.Core.View.Paneltool();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.paneltool1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(644, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(631, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(632, 8);
            this.paneltool1.Controls.Add(this.BtnOK);
            this.paneltool1.Controls.Add(this.BtnCancel);
            this.paneltool1.Location = new System.Drawing.Point(1, 45);
            this.paneltool1.Name = "paneltool1";
            this.paneltool1.Size = new System.Drawing.Size(679, 443);
            this.paneltool1.TabIndex = 7;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.FlatAppearance.BorderSize = 0;
            this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOK.Location = new System.Drawing.Point(395, 265);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(101, 41);
            this.BtnOK.TabIndex = 5;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.MouseEnter += new System.EventHandler(this.BtnOK_MouseEnter);
            this.BtnOK.MouseLeave += new System.EventHandler(this.BtnOK_MouseLeave);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(530, 265);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(101, 41);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.MouseEnter += new System.EventHandler(this.BtnCancel_MouseEnter);
            this.BtnCancel.MouseLeave += new System.EventHandler(this.BtnCancel_MouseLeave);
            // 
            // FrmSWRDownDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 500);
            this.Controls.Add(this.paneltool1);
            this.Name = "FrmSWRDownDlg";
            this.Text = "数字化实验室";
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.paneltool1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.paneltool1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
