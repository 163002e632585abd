/*
 * Popup dialog that hosts a view: Add retitles and resizes the dialog, then shows the view inside
 * an anchored content panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Core.View
{
    public class FrmPop : FrmBaseBigMsgDlg
    {
        private Panel pnlContent;

        public FrmPop()
        {
            InitializeComponent();
        }

        public void Add(FrmViewBase frm, String title, Size size)
        {
            this.Text = title;
            this.Size = size;
            // The panel is anchored on all four sides, so it stretches with the new size.
            pnlContent.Controls.Add(frm);
            frm.Show();
        }


        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(801, 7);
            this.pbxClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(788, 0);
            this.pspliter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIco.Location = new System.Drawing.Point(352, 10);
            this.btnIco.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContent.Location = new System.Drawing.Point(0, 40);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(840, 457);
            this.pnlContent.TabIndex = 3;
            // 
            // FrmPop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(840, 497);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmPop";
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.ResumeLayout(false);

        }

        
    }
}
