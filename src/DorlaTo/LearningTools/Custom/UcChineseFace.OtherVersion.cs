/*
 * Shows the Chinese-subject tool face. On load it turns on scrolling, picks a toolbar background
 * bitmap, and has ImageToolsService fill the control with symbol items built from FaceModel. Each
 * later paint draws that bitmap centred horizontally along the bottom edge.
 */
using System;
using System.Windows.Forms;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.Common.Res;
using System.Drawing;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.Common;
using DorlaTo.Platform.Core.Config;

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// 语文
    /// </summary>
    public class UcChineseFace : UcToolbase
    {
        /// <summary>
        /// Background image drawn by the Paint handler. It stays null until Load assigns it.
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
            // Paint can fire before Load has set the bitmap. In that case the handler detaches
            // itself and returns, so later paints draw no background from here.
            if (bmp == null)
            {
                this.Paint -= new PaintEventHandler(UcChineseFace_Paint);
                return;
            }
            Graphics ways=e.Graphics;
            Rectangle rect = this.ClientRectangle;
            rect.Height = bmp.Size.Height;
            rect.Width = bmp.Size.Width;
            // Example: a client width of 300 and a bitmap width of 200 give X = 50. The Y value
            // leaves a 5-pixel gap between the bitmap and the bottom edge.
            rect.X = (this.ClientRectangle.Width - bmp.Size.Width) / 2;
            rect.Y = this.ClientRectangle.Height - rect.Height - 5;
            ways.DrawImage(bmp, rect);
        }
        void UcChineseFace_Load(object sender, EventArgs e)
        {
            AutoScroll = true;
            bmp = ImageResource.learningTools_toolbar_drawbg5;
            ImageToolsService sbl = new ImageToolsService(this, FaceModel);
            sbl.LoadSymbolic();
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
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Name = "UcChineseFace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
