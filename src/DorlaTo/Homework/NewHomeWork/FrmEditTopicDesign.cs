/*
 * A form for a TopicEditViewModel, built on FrmViewBase, in which only the parameterless
 * constructor hides the title label.
 */
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Model;
using DorlaTo.ModelService;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.Homework.NewHomeWork
{
    public class FrmEditTopicDesign : FrmViewBase<TopicEditViewModel>
    {
        public FrmEditTopicDesign()
        {
            this.lblTitle.Visible = false;
        }
        /// <summary>
        /// Passes the view model to the base and leaves lblTitle's visibility untouched.
        /// </summary>
        public FrmEditTopicDesign(TopicEditViewModel viewModel)
            : base(viewModel)
        {

        }
    }
}
