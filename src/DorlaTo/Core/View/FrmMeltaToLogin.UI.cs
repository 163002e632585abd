/*
 * Sets the window title and releases the designer component container on dispose.
 */
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls;


namespace DorlaTo.Core.View
{
    partial class FrmMeltaToLogin
    {
        private void setTitleMethod()
        {
            this.Text = "教师助手";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components is null unless the designer created it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
