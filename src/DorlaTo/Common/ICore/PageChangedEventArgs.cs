/*
 * Carries a page change: the page number, fixed at construction, and the page total, which stays
 * settable afterwards.
 */
using System;

namespace DorlaTo.Common.ICore
{
    public class PageChangedEventArgs : EventArgs
    {
        public int PageNumber { get; private set; }
        public int PageTotals { get; set; }
        public PageChangedEventArgs(int pageNumber, int pageTotals)
        {
            this.PageNumber = pageNumber;
            this.PageTotals = pageTotals;
        }
    }
}
