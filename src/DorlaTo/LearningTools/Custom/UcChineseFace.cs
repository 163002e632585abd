/*
 * Chinese-subject panel. On Load it fills itself through ImageToolsService, and it paints its own
 * bitmap, held in bmp rather than BgData, centred 5 px above the bottom edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.ChildCreatorBook;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.LearningTools.Custom
{
    public class UcChineseFace : UcToolbase
    {
        /// <summary>
        /// Drawn by this class's own Paint handler. BgData is left unset here, so the base handler
        /// unhooks itself and this bitmap is drawn however tall the children are.
        /// </summary>
        private Bitmap bmp;
        private System.ComponentModel.IContainer components = null;

        public UcChineseFace()
        {
            InitializeComponent();
            this.Load += new EventHandler(UcChineseFace_Load);
            this.Paint += new PaintEventHandler(UcChineseFace_Paint);
        }

        void UcChineseFace_Paint(object sender, PaintEventArgs e)
        {
            // If a paint arrives before Load has set bmp, the handler removes itself and the
            // bitmap is not drawn afterwards.
            if (bmp == null)
            {
                this.Paint -= new PaintEventHandler(UcChineseFace_Paint);
                return;
            }
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            r.Height = bmp.Size.Height;
            r.Width = bmp.Size.Width;
            r.X = (ClientRectangle.Width - bmp.Size.Width) / 2;
            r.Y = ClientRectangle.Height - r.Height - 5;
            g.DrawImage(bmp, r);
        }

        void UcChineseFace_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            bmp = ImageResource.learningTools_toolbar_drawbg5;
            ImageToolsService server = new ImageToolsService(this, this.FaceModel);
            server.LoadSymbolic();
        }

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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "语文";
            // 
            // UcChineseFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Name = "UcChineseFace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
