/*
 * The button sets the shop's message box can show.
 */
namespace DorlaTo.Shop.View
{
    /// <summary>
    /// 书城消息框的按钮样式
    /// </summary>
    public enum ShopMessageBoxButton
    {
        OK,
        OKCancel,
        CLOSE,
        Cancel
    }
}
