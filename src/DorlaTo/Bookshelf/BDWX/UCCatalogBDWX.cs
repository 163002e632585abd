/*
 * Lists the level-1 chapters as a vertical column of UCCateLogItem rows and relays a row click as
 * its own OnClick, storing the clicked row in Tag for the handler. The first row starts selected,
 * and a click moves the highlight to the clicked row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Common;
namespace DorlaTo.Bookshelf.BDWX
{
    public class UCCatalogBDWX : UserControl
    {
        List<Charpter> _childcps = null;
        public UCCatalogBDWX(List<Charpter> childcps)
        {
            InitializeComponent();
            SetFontForControl();
            _childcps = childcps;
            IncontrolItem();
        }

        private void SetFontForControl()
        {
            label1.Font = FontHelper.Instance.SongTiFont(16, System.Drawing.FontStyle.Regular);
            this.Font = FontHelper.Instance.SongTiFont(12, System.Drawing.FontStyle.Regular);
        }

        private void IncontrolItem()
        {
            if (_childcps != null && _childcps.Count > 0)
            {
                int tempy = 1;
                // height is the bottom edge of the last row: rows sit 40 pixels apart from y = 1
                // and are 30 tall, so 11 rows need 431 pixels. That exceeds the 405-pixel panel,
                // so the rows shrink to 222 wide, while 10 rows (391 pixels) keep the default
                // width.
                int height = 40 * (_childcps.Count - 1) + 30 + 1;
                foreach (Charpter cp in _childcps)
                {
                    UCCateLogItem item = new UCCateLogItem(cp.label, cp.pid);
                    if (height > pnlcontent.Height)
                    {
                        item.Size = new System.Drawing.Size(222, 30);
                    }
                    item.OnClick += item_OnClick;
                    item.Location = new System.Drawing.Point(1, tempy);
                    if (tempy == 1) item.IsSelect=true;
                    pnlcontent.Controls.Add(item);
                    tempy += 40;
                }
            }
        }

        public event EventHandler<EventArgs> OnClick;
        private void item_OnClick(object sender, EventArgs e)
        {
            // Without a subscriber the click is ignored here, so the selection does not change.
            if (OnClick != null)
            {
                SetSelectStatus();
                UCCateLogItem uc = (UCCateLogItem)sender;
                // Tag must be set before OnClick is raised because UCBDWXMain reads the clicked
                // row from it. The row disabled itself when clicked and is re-enabled afterwards.
                Tag = uc;
                uc.IsSelect = true;
                OnClick(this, e);
                uc.Enabled = true;
            }
        }

        private void SetSelectStatus()
        {
            foreach (Control ct in pnlcontent.Controls)
            {
                if (ct.GetType() == typeof(UCCateLogItem))
                {
                    UCCateLogItem item = (UCCateLogItem)ct;
                    item.IsSelect = false;
                }
            }
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlcontent;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pnlcontent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "目  录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlcontent
            // 
            this.pnlcontent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlcontent.AutoScroll = true;
            this.pnlcontent.Location = new System.Drawing.Point(5, 50);
            this.pnlcontent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlcontent.Name = "pnlcontent";
            this.pnlcontent.Size = new System.Drawing.Size(244, 405);
            this.pnlcontent.TabIndex = 1;
            // 
            // UCCatalogBDWX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCatalogBDWX";
            this.Size = new System.Drawing.Size(254, 462);
            this.ResumeLayout(false);
        }

    }


}
