/*
 * Dialog contract that shows and closes pages passed as IWebPage instances.
 */
using DorlaTo.Platform.ICore;

namespace DorlaTo.ICore.UI
{
    public interface IBrowserDialogUI
    {
        void ShowPage(DorlaTo.Platform.ICore.IWebPage page);
        void ClosePage(IWebPage page);
    }
}
