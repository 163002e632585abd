/*
 * A form view bound to GoodTcClassModel through FrmViewBase: one constructor takes no view model,
 * the other hands its view model to the base, and Dispose releases the components container when
 * disposing.
 */
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.VModel;

namespace DorlaTo.Read.View
{
    public class GoodTcClassDesign : FrmViewBase<GoodTcClassModel>
    {
        private System.ComponentModel.IContainer components = null;

        public GoodTcClassDesign()
        {
        }

        public GoodTcClassDesign(GoodTcClassModel viewModel) : base(viewModel)
        {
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "GoodTcClassDesign";
        }
    }
}
