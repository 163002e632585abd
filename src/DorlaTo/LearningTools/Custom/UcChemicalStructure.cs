/*
 * Sets up a scrollable tool control whose Load handler applies the shared draw background, then
 * builds an ImageToolsService from the control and its FaceModel and calls LoadSymbolic.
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
    public class UcChemicalStructure : UcToolbase
    {
        #region 变量或属性
        private System.ComponentModel.IContainer components = null;
        #endregion

        public UcChemicalStructure()
        {
            InitializeComponent();
            this.Load += new EventHandler(UcChemicalStructure_Load);
        }

        /// <summary>
        /// BgData is set in Load, before the first paint, so the base paint handler stays attached.
        /// FaceModel must already be set, because ImageToolsService is built from it.
        /// </summary>
        void UcChemicalStructure_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;
            this.BgData = ImageResource.learningTools_toolbar_drawbg1;
            // The service is held only in a local, so this control keeps no reference to it once
            // Load returns.
            ImageToolsService server = new ImageToolsService(this, this.FaceModel);
            server.LoadSymbolic();
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released only on managed
            // disposal, before the base class cleans up.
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
