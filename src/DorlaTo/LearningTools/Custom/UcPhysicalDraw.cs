/*
 * Physical drawing tool panel built on UcToolbase. On Load it enables scrolling, sets its
 * background image and passes itself and FaceModel to an ImageToolsService, which then runs
 * LoadSymbolic. CalcCtrlHeight runs after loading and again on every EventExtendHandler
 * notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.App;
using DorlaTo.LearningTools.ChildCreatorBook;
using DorlaTo.LearningTools.Custom;
using DorlaTo.LearningTools.Base;

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// 物理绘制图
    /// </summary>
    public class UcPhysicalDraw : UcToolbase
    {
        private IContainer components = null;

        public UcPhysicalDraw()
        {
            InitializeComponent();
            Load += new EventHandler(UcPhysicalDraw_Load);
        }

        void UcPhysicalDraw_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            BgData = ImageResource.learningTools_toolbar_drawbg3;

            var ts = new ImageToolsService(this, FaceModel);
            // Attached before LoadSymbolic, so notifications raised while loading also recompute
            // the height.
            ts.EventExtendHandler += symbolice_EventExtendHandler;
            ts.LoadSymbolic();
            CalcCtrlHeight();
        }
        /// <summary>
        /// The bool is not read; the height is recalculated in every case.
        /// </summary>
        void symbolice_EventExtendHandler(bool obj)
        {
            CalcCtrlHeight();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "物理绘制图";
            // 
            // UcPhysicalDraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UcPhysicalDraw";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
