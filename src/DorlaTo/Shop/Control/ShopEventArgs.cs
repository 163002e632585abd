/*
 * Event argument types for the shop controls, each taking its values in the constructor and
 * exposing them read-only, plus the enum for a navigation button's place in its group.
 */
using System;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Shop.Control
{
    /// <summary>
    /// 下载按钮点击事件参数：被点击商品的ID
    /// </summary>
    public class DownloadArg : EventArgs
    {
        /// <summary>
        /// The constructor stores the id as given, so a null id stays null despite this default.
        /// </summary>
        private string _comId = string.Empty;
        public string CommidityId
        {
            get { return _comId; }
        }
        public DownloadArg(string comId)
        {
            _comId = comId;
        }
    }

    /// <summary>
    /// 列表选值改变事件参数：选中的项及其位置
    /// </summary>
    public class SelectedChangedArg : EventArgs
    {
        private ListLabelVo _data = null;
        /// <summary>
        /// The constructor always replaces this default with the given index.
        /// </summary>
        private int _index = -1;
        public ListLabelVo Data
        {
            get { return _data; }
        }
        public int Index
        {
            get { return _index; }
        }
        public SelectedChangedArg(ListLabelVo data, int index)
        {
            _data = data;
            _index = index;
        }
    }

    /// <summary>
    /// 列表项被点击时的事件参数
    /// </summary>
    public class SelectedLabelEventArg : EventArgs
    {
        private ListLabelVo _data = null;
        public ListLabelVo Data
        {
            get { return _data; }
        }
        public SelectedLabelEventArg(ListLabelVo data)
        {
            _data = data;
        }
    }

    /// <summary>
    /// 关键字查询事件参数
    /// </summary>
    public class KeywordSearchArgs : EventArgs
    {
        /// <summary>
        /// The keyword is stored as passed, so null or empty keywords are not turned into anything
        /// else.
        /// </summary>
        private string _keyword = string.Empty;
        public string Keyword
        {
            get { return _keyword; }
        }
        public KeywordSearchArgs(string keyword)
        {
            _keyword = keyword;
        }
    }

    /// <summary>
    /// 导航条按钮在按钮组中的位置
    /// </summary>
    public enum ShortCutBottonStyle
    {
        TOP,
        CENTER,
        BOTTOM
    }
}
