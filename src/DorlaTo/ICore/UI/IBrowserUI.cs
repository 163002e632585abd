/*
 * Browser screen contract that navigates to a page chosen by name.
 */
namespace DorlaTo.ICore.UI
{
    public interface IBrowserUI : IUIBase
    {
        void GoToPage(string pageName);
    }
}
