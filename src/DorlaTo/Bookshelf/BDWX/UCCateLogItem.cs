/*
 * Shows one catalog entry as a label whose background marks selection or hover, and carries the
 * chapter pid in Tag. A click is raised as OnClick, with the control disabled until its owner
 * re-enables it.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common;
using System.Drawing;
namespace DorlaTo.Bookshelf.BDWX
{
    public class UCCateLogItem : UserControl
    {
        private string name = string.Empty;
        private string ID = string.Empty;
        private bool _isSelect = false;
        /// <summary>
        /// Setting IsSelect repaints the label at once: light blue when selected, WhiteSmoke
        /// otherwise.
        /// </summary>
        public bool IsSelect { 
            get{ return _isSelect;}
            set{
                _isSelect = value;
                if (_isSelect) lblItemName.BackColor = Color.FromArgb(231, 241, 255);
                else lblItemName.BackColor =Color.WhiteSmoke;
            } }
        public UCCateLogItem(string namep, string id)
        {
            InitializeComponent();
            SetFontForControl();
            name = namep;
            ID = id;
            lblItemName.Text = name;
            // Tag holds the id passed in, which UCBDWXMain compares with the pid currently shown.
            this.Tag = ID;
            lblItemName.Click += new System.EventHandler(lblItemName_Click);
            lblItemName.MouseEnter += new System.EventHandler(lblItemName_MouseEnter);
            lblItemName.MouseLeave +=new System.EventHandler(lblItemName_MouseLeave);
        }

        private void SetFontForControl()
        {
            lblItemName.Font = FontHelper.Instance.SongTiFont(14, System.Drawing.FontStyle.Regular);
            this.Font = FontHelper.Instance.SongTiFont(12, System.Drawing.FontStyle.Regular);
        }

        private void lblItemName_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving keeps the highlight on a selected entry and clears the hover colour
            // otherwise.
            if (!_isSelect) lblItemName.BackColor =Color.WhiteSmoke;
        }

        private void lblItemName_MouseEnter(object sender, System.EventArgs e)
        {
             lblItemName.BackColor=Color.FromArgb(231, 241, 255);
        }
        private void lblItemName_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                // Disabling before raising the event ignores repeated clicks until UCCatalogBDWX
                // sets Enabled back after its handler. With no subscriber, the entry is re-enabled
                // at once so it stays clickable.
                this.Enabled = false;
                if (OnClick != null)
                {
                    lblItemName.BackColor = Color.FromArgb(231, 241, 255);
                    OnClick(this, e);
                }
                else
                {
                    this.Enabled = true;
                }
            }
        }

        public event EventHandler<EventArgs> OnClick;

        private System.Windows.Forms.Label lblItemName;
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
            this.lblItemName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemName.AutoEllipsis = true;
            this.lblItemName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblItemName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblItemName.Location = new System.Drawing.Point(1, 1);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(240, 28);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "第一单元 走进化学世界";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCCateLogItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.lblItemName);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCateLogItem";
            this.Size = new System.Drawing.Size(242, 30);
            this.ResumeLayout(false);
        }
    }
}
