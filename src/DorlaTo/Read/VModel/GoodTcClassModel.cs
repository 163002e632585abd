/*
 * Declares a view model that adds nothing to the base ViewModel.
 */
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Read.VModel
{
    public class GoodTcClassModel:ViewModel
    {
        public GoodTcClassModel():base()
        {
        }
    }
}
