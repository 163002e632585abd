/*
 * Download-record screen contract that returns a pager and mybook_download_records for a long
 * pageItem, refreshes its state and downloads a book by ID.
 */
using System.Collections.Generic;
using DorlaTo.Model.UIModel;
using DorlaTo.Model.Entity;

namespace DorlaTo.ICore.UI
{
    public interface IMyBookDownloadUI
    {
        MyBookDownLoadRecordPager GetPager();

        List<mybook_download_records> GetMyBookDownLoadRecordList(long pageItem);

        void UpdateUIState();

        void DownloadBook(string bookId);
    }
}
