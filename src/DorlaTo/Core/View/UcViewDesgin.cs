/*
 * Fixes UcViewBase to MainViewModel for views. Both constructors only forward to the base, one of
 * them with a view model, and add no behaviour of their own.
 */
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Core.VModel;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.CharHelper;
using DorlaTo.Book.CustomControl;



namespace DorlaTo.Core.View
{
    /// <summary>
    /// 自定义界面俯视
    /// </summary>
    public class UcViewDesgin : UcViewBase<MainViewModel>
    {
        public UcViewDesgin()
        {
        
        }

        public UcViewDesgin(MainViewModel viewModel):base(viewModel)
        {
           
        }
    }
}
