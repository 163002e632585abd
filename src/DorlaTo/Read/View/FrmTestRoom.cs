/*
 * Hosts a UCTestRoom control in a read-view form and gives the form a chemistry or physics icon
 * and title, depending on the LearningFace passed in. The constructor sets up a localized string
 * helper first, because the title lookups need it. It then builds the form, sizes it around the
 * hosted control and picks the title. The helper is released when the form's Disposed event fires.
 * If any step throws, the form shows a fixed error label instead of the test room.
 */
using System;

using DorlaTo.Read.ToolBar.View;
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Read.View
{
    public class FrmTestRoom : FrmReadBase
    {
        StringDataHelper _resHelper;

        private System.ComponentModel.IContainer components = null;

        public FrmTestRoom(LearningFace facemode, Action<DorlaTo.LearningTools.ToolModel.EmulateModel> ActionDownLoad)
        {
            try
            {
                // The string helper must exist before the GetStringValue calls below, so it is
                // created ahead of everything else.
                ResHelper_Init();

                InitializeComponent();

                UCTestRoom ucTest = new UCTestRoom(facemode, ActionDownLoad);
                // The form is sized from the hosted control: 2 pixels wider and 60 taller, which
                // leaves a 50-pixel band above the control (placed at y 50) and 10 pixels below
                // it.
                this.Size = new System.Drawing.Size(ucTest.Width + 2, ucTest.Height + 60);
                ucTest.Location = new System.Drawing.Point(1, 50);
                this.Controls.Add(ucTest);
                string n, z;
                // Only ChemicalEmulate selects the chemistry icon and title; every other
                // LearningFace value falls through to the physics ones.
                if (facemode == DorlaTo.LearningTools.AppCode.LearningFace.ChemicalEmulate)
                {

                    this.IconImage = ImageResource.read_simulate_ChemicalEmulate;
                    // The key is looked up in the helper's strings, with the literal as fallback
                    // text. Because this runs after InitializeComponent, the result replaces the
                    // Name and Text it set and is also used as the Label.
                    this.Text = z = _resHelper.GetStringValue("FrmTestRoom.Chemical", "化学仿真实验室");
                    this.Name = n = z;
                    this.Label = n;
                }
                else
                {
                    this.IconImage = ImageResource.read_simulate_PhysicalEmulate;
                    this.Text = z = _resHelper.GetStringValue("FrmTestRoom.Physics", "物理仿真实验室");
                    this.Name = n = z;
                    this.Label = n;
                }
                // The helper is released from the Disposed event rather than from the Dispose
                // override.
                this.Disposed += new EventHandler(FrmTestRoom_Dispose);
            }
            catch (Exception ex)
            {
                // Any exception during setup leaves the form showing this fixed message label in
                // place of the test room.
                System.Windows.Forms.Label lab = new System.Windows.Forms.Label();
                lab.Size = new System.Drawing.Size(350, 24);
                lab.Location = new System.Drawing.Point(20, 100);
                lab.Text = "无法显示此页面，可能是网络问题！";
                lab.Font = new System.Drawing.Font("宋体", 15f);
                this.Controls.Add(lab);
            }
        }

        void FrmTestRoom_Dispose(object sender, EventArgs e)
        {
            ResHelper_Dispose();
        }

        private void ResHelper_Init()
        {
            this._resHelper = new StringDataHelper("FrmTestRoom");
        }

        private void ResHelper_Dispose()
        {
            // The field is cleared even when it was already null, so a second call finds nothing
            // to dispose.
            if (this._resHelper != null) _resHelper.Dispose(); _resHelper = null;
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
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmTestRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 412);
            this.Name = "FrmTestRoom";
            this.Text = "FrmTestRoom";
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
