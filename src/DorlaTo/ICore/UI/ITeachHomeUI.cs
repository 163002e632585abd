/*
 * Screen contract that opens a list form and an item form, each from a string.
 */
namespace DorlaTo.ICore.UI
{
    public interface ITeachHomeUI : IUIBase
    {
        void OpenListForm(string param);

        void OpenItemForm(string param);
    }
}
