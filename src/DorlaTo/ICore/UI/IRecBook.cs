/*
 * Screen contract with one parameterless call, ShowRecBook.
 */
using DorlaTo.ICore;

namespace DorlaTo.ICore.UI
{
    public interface IRecBook : IUIBase
    {
        void ShowRecBook();
    }
}
