#region

using System.Windows.Forms;

#endregion

namespace DorlaTo.LearningTools.Custom
{
    public partial class UcImageItem : UserControl
    {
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbtitle = new System.Windows.Forms.Label();
            this.pnlback = new System.Windows.Forms.Panel();
            this.pimage = new System.Windows.Forms.PictureBox();
            this.pnlback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pimage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // lbtitle
            // 
            this.lbtitle.AutoEllipsis = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbtitle.Location = new System.Drawing.Point(0, 120);
            this.lbtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(120, 27);
            this.lbtitle.TabIndex = 5;
            this.lbtitle.Text = "语文笔顺";
            this.lbtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlback
            // 
            this.pnlback.BackColor = System.Drawing.Color.White;
            this.pnlback.Controls.Add(this.pimage);
            this.pnlback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlback.Location = new System.Drawing.Point(0, 0);
            this.pnlback.Margin = new System.Windows.Forms.Padding(0);
            this.pnlback.Name = "pnlback";
            this.pnlback.Size = new System.Drawing.Size(120, 120);
            this.pnlback.TabIndex = 6;
            // 
            // pimage
            // 
            this.pimage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pimage.BackColor = System.Drawing.Color.White;
            this.pimage.ErrorImage = null;
            this.pimage.Location = new System.Drawing.Point(10, 10);
            this.pimage.Margin = new System.Windows.Forms.Padding(0);
            this.pimage.Name = "pimage";
            this.pimage.Size = new System.Drawing.Size(100, 100);
            this.pimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pimage.TabIndex = 5;
            this.pimage.TabStop = false;
            // 
            // UcImageItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlback);
            this.Controls.Add(this.lbtitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "UcImageItem";
            this.Size = new System.Drawing.Size(120, 147);
            this.pnlback.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pimage)).EndInit();
            this.ResumeLayout(false);
        }

        private ToolTip toolTip1;
        private Label lbtitle;
        private Panel pnlback;
        private PictureBox pimage;
    }
}
