/*
 * Chemistry drawing panel. On Load it turns on scrolling, sets the base class's bottom bitmap, and
 * passes itself and the current FaceModel to ImageToolsService.LoadSymbolic.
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
    public class UcChemicalDraw : UcToolbase
    {
        #region 变量或属性
        private System.ComponentModel.IContainer components = null;
        #endregion

        public UcChemicalDraw()
        {
            InitializeComponent();
            this.Load += new EventHandler(UcChemicalDraw_Load);
        }

        void UcChemicalDraw_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            // Set in Load, which runs before the control is first shown, so the base Paint handler
            // finds the bitmap and stays attached.
            this.BgData = ImageResource.learningTools_toolbar_drawbg1;
            // FaceModel is read here, so it must be assigned before the panel first loads.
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
