/*
 * Physics drawing tool face. On load it enables scrolling, sets a toolbar background through
 * BgData, and has ImageToolsService fill the control with symbol groups from FaceModel. It then
 * recalculates the control height.
 */
using DorlaTo.Common.Res;
using DorlaTo.LearningTools.AppCode;

namespace DorlaTo.LearningTools.Custom
{
    public class UcPhysicalDraw : DorlaTo.LearningTools.Base.UcToolbase
    {
        private System.ComponentModel.IContainer components = null;

        public UcPhysicalDraw()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(UcPhysicalDraw_Load);

        }

        void UcPhysicalDraw_Load(object sender, System.EventArgs e)
        {
            AutoScroll = true;
            BgData = ImageResource.learningTools_toolbar_drawbg3;
            ImageToolsService sbl = new ImageToolsService(this, FaceModel);
            // Subscribing before LoadSymbolic lets every expand or collapse the service reports
            // rerun CalcCtrlHeight, so the height follows the groups.
            sbl.EventExtendHandler += new System.Action<bool>(symbolice_EventExtendHandler);
            sbl.LoadSymbolic();
            
            // Runs after loading so the height accounts for the groups just added.
            CalcCtrlHeight();
        }

        void symbolice_EventExtendHandler(bool obj)
        {
            CalcCtrlHeight();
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
