/*
 * Carries a downloaded item's id, page id and size as read-only values for an event handler. All
 * three are set once by the constructor and never change.
 */
using System;

namespace DorlaTo.ModelService.Service
{
    public class DownloadForShopEventArgs : EventArgs
    {
        /// <summary>
        /// 资源平台的ID，此资源的唯一表示
        /// </summary>
        private string _comID;
        private string _pageID;
        /// <summary>
        /// 资源的大小
        /// </summary>
        private long _size;

        public string ComID
        {
            get { return _comID; }
        }
        public string PageID
        {
            get { return _pageID; }
        }
        public long Size
        {
            get { return _size; }
        }

        /// <summary>
        /// Arguments arrive as id, size, page, which is not the field order; values are stored
        /// without checks.
        /// </summary>
        public DownloadForShopEventArgs(string pcomid, long psize, string ppageid)
        {
            _comID = pcomid;
            _size = psize;
            _pageID = ppageid;
        }
    }
}
