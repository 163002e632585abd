/*
 * Event arguments passed to listeners: a chapter node with a page index, a commodity's BookModel,
 * and a resource value object with its operation type and tunnel GUID string. Every property is a
 * plain settable value with no checks, so listeners must handle null or unset values.
 */
using System;
using DorlaTo.Model.Catelog;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.ModelService.ServiceEventArgs
{
    /// <summary>
    /// 章节事件参数
    /// </summary>
    public class ChapterEventArgs : EventArgs
    {
        /// <summary>
        /// 选中章节
        /// </summary>
        public IChapterNode ChapterNode
        {
            get;
            set;
        }

        /// <summary>
        /// 指向到页
        /// </summary>
        public int PageIndex
        {
            get;
            set;
        }
    }
    #region 商品事件参数
    public class CommityEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the book as given, null included. The service raises its commodity events with
        /// the affected model here.
        /// </summary>
        public CommityEventArgs(BookModel book)
        {
            Book = book;
        }

        public BookModel Book { get; set; }
    }
    #endregion
    #region 资源事件参数
    public class ResourceEventArgs : EventArgs
    {
        /// <summary>
        /// Every property starts unset; the sender fills them in after construction.
        /// </summary>
        public ResourceEventArgs()
        {

        }
        /// <summary>
        /// 资源信息
        /// </summary>
        public Model.ResModel.Vo.ResourceVo ResVo
        {
            get;
            set;
        }
        /// <summary>
        /// 操作类型
        /// </summary>
        public string Type
        {
            get;
            set;
        }
        /// <summary>
        /// Tunnel使用的GUID
        /// </summary>
        public string Guid
        {
            get;
            set;
        }
    }
    #endregion
}
