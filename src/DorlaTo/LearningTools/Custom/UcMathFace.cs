/*
 * Math tool panel built on UcToolbase. On Load it turns on scrolling, sets its background image
 * and hands itself and FaceModel to an ImageToolsService, which then runs LoadSymbolic.
 * CalcCtrlHeight sets the panel height once after loading and again each time the service raises
 * EventExtendHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.ChildCreatorBook;
using DorlaTo.LearningTools.ToolModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.LearningTools.Custom
{
    /// <summary>
    /// 数学图形
    /// </summary>
    public class UcMathFace : UcToolbase
    {
        private IContainer components = null;

        public UcMathFace()
        {
            InitializeComponent();
            Load += new EventHandler(UcMathFace_Load);
        }

        void UcMathFace_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            BgData = ImageResource.learningTools_toolbar_drawbg2;

            var ts = new ImageToolsService(this, FaceModel);
            // Subscribed before LoadSymbolic, so any notification raised while loading also
            // resizes the panel.
            ts.EventExtendHandler += symbolice_EventExtendHandler;
            ts.LoadSymbolic();
            CalcCtrlHeight();
        }
        /// <summary>
        /// The bool argument is not read; every notification triggers a full height recalculation.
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
            this.label1.Text = "数学";
            // 
            // UcMathFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UcMathFace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
