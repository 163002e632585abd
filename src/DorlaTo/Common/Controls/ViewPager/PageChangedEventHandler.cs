using System;

namespace DorlaTo.Common.Controls.ViewPager
{
    /// <summary>
    /// 分页视图翻页事件(CustomPaging.PageChanged)；翻到的页从发送者的 CurrentPage 读取。
    /// </summary>
    public delegate void PageChangedEventHandler(object sender, EventArgs e);
}
