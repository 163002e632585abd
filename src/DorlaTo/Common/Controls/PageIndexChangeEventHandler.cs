namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 页码改变事件(PageControl.PageChanged 等)
    /// </summary>
    public delegate void PageIndexChangeEventHandler(object sender, PageIndexChangeEventArgs e);
}
