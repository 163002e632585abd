/*
 * Spreads page changes to a set of registered pager views and remembers the last page number and
 * total so that a refresh can send them again. AddPageViews adds views to one list and points each
 * view's Controller back at this instance. ChangePage, RefreshPage and CloseAllPageViews all loop
 * over that same list. Binding a thumbnail list calls ChangePage with page 1 of the list's count,
 * or page 0 of 0 when the list is empty. Dispose clears the events, handler, lists and logger, so
 * the other members must not be called afterwards.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Common.ICore;
using log4net;

namespace DorlaTo.Common.Controls
{
    /// <summary> 分页控制器。
    /// 
    /// </summary>
    public class PagerController:Common.ICore.IFlowController,IDisposable
    {
        public PagerController()
        {
            _lstPageViews = new List<Common.ICore.IPager>();
            this.AutoHide = true;
            this.UseAddButton = true;
        }

        private List<Common.ICore.IPager> _lstPageViews; //经过注册进来的，需要关联的视图列表。


        /// <summary>
        /// Each view's Controller is set before the view is added. The list allows duplicates, so a
        /// view added twice receives every page change twice.
        /// </summary>
        public void AddPageViews(params  Common.ICore.IPager[] pageViews)
        {
            foreach (var item in pageViews)
            {
                item.Controller = this;
                this._lstPageViews.Add(item);
            }
        }
        /// <summary>
        /// List.Remove drops only the first matching entry, so a view that was added twice stays
        /// registered once.
        /// </summary>
        public void RemovePageViews(params  Common.ICore.IPager[] pageViews)
        {
            foreach (var item in pageViews)
            {
                this._lstPageViews.Remove(item);
            }
        }

        public void CloseAllPageViews()
        {
            foreach (var item in _lstPageViews)
            {
                item.ClosePage();
            }
        }

        /// <summary>
        /// The pair is stored before the views are notified, so RefreshPage can send it again even
        /// if a view throws. An exception from one view stops the loop, so the views after it are
        /// not updated. The exception is only logged.
        /// </summary>
        public void ChangePage(object sender, int pageNumber, int PageTotals)
        {
            _logger.DebugFormat(string.Format("打开第{0}页：总共{1}页",pageNumber,PageTotals));
            this._lastNumber = pageNumber;
            this._lastTotal = PageTotals;
            try
            {
                foreach (var item in this._lstPageViews)
                {
                    item.ChangePage(pageNumber, PageTotals);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("分页错误:{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 刷新当前页
        /// </summary>
        public void RefreshPage()
        {
            foreach (var item in this._lstPageViews)
            {
                // Replays the last pair stored by ChangePage; before any stored pair this sends
                // page 0 of 0.
                item.ChangePage(_lastNumber, _lastTotal);
            }
        }

        private int _lastNumber = 0;
        private int _lastTotal = 0;

        /// <summary>
        /// Returns true when both values match the stored pair. Otherwise it stores the new pair
        /// and returns false.
        /// </summary>
        private bool IsSamePageChangedEvent(int pageNumber, int PageTotals)
        {
            if (pageNumber == this._lastNumber && PageTotals == this._lastTotal)
                return true;
            else
            {
                this._lastNumber = pageNumber;
                this._lastTotal = PageTotals;
                return false;
            }

        }

        /// <summary>
        /// Positions are 1-based: MoveThumb(3, 1) takes the item at index 2 and inserts it at index
        /// 0. BindingThumbList must have run first.
        /// </summary>
        internal void MoveThumb(int moveFrom, int moveTo)
        {
            var item = _thumbList[moveFrom - 1];
            this._thumbList.Remove(item);
            this._thumbList.Insert(moveTo - 1, item);
        }

        public bool UseAddButton { get; set; }


        public Action<bool> ShowThumbsHandler;
        /// <summary>
        /// The handler is called without a null check, so it must be assigned before this is
        /// called.
        /// </summary>
        public void ShowThumbs(bool visible)
        {
            ShowThumbsHandler(visible);
        }


        private IThumbsModelList _thumbList;
        public IThumbsModelList ThumbList
        {
            get { return _thumbList; }
        }


        /// <summary>
        /// A list of 5 thumbs leads to ChangePage(this, 1, 5), and an empty list leads to (0, 0).
        /// </summary>
        public void BindingThumbList(IThumbsModelList thumbList)
        {
            this._thumbList = thumbList;
            var no = 0;
            var total = 0;
            if (thumbList.Count > 0)
            {
                no = 1;
                total = thumbList.Count;
            }
            ChangePage(this, no, total);
        }

        #region  IFlowController 成员

        public event Action<int> FlowBeginEndEvent;
        public event Action<int, int, NodeActionType> PageChanging;

        /// <summary>
        /// The event is raised only when it has at least one subscriber.
        /// </summary>
        public void InvokePageChanging(int pageNumber, int pageTotal, NodeActionType action)
        {
            if (this.PageChanging != null)
                this.PageChanging(pageNumber, pageTotal, action);
        }

        #endregion
        /// <summary>
        /// 自动隐藏侧边栏
        /// </summary>
        public bool AutoHide { get; set; }

        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleControl");

        public void Dispose()
        {
            PageChanging = null;
            this.FlowBeginEndEvent = null;
            this.ShowThumbsHandler = null;
            _thumbList = null;
            this._lstPageViews = null;
            _logger = null;
        }
    }
}
