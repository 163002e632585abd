/*
 * Reader form bound to a ReaderViewModel through FrmViewBase; one constructor passes a view model
 * to the base, the other passes none.
 */
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.VModel;

namespace DorlaTo.Read.e_Textbook
{
    /// <summary>
    /// 阅读器从这里开始
    /// </summary>
    public class FrmReaderDesign : FrmViewBase<ReaderViewModel>
    {
        public FrmReaderDesign()
        {
        }

        public FrmReaderDesign(ReaderViewModel viewModel)
            : base(viewModel)
        {
        }
    }
}
