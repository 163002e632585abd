using System.Collections.Generic;
using System.IO;
using DorlaTo.Common.Extension;
using DorlaTo.Common.ICore;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// One page of a lesson flow node: its teach_page row, background fill, thumbnail and the
    /// objects placed on it.
    /// </summary>
    public class PageModel : DependencyProperty, IThumbsModel
    {
        public PageModel()
        {
            Teach_page = new teach_page();
            Teach_page.id = commidity.GenerateEncKey(null);
            FillModel = new FillModel();
            Objects = new List<TeachObjectBase>();
        }

        private teach_page _teach_page;
        /// <summary>
        /// 数据库页面实体
        /// </summary>
        public teach_page Teach_page
        {
            get { return _teach_page; }
            set
            {
                if (_teach_page != value)
                {
                    _teach_page = value;
                    OnPropertyChanged(() => Teach_page);
                }
            }
        }

        /// <summary>
        /// The page's background colour: the colour of its fill.
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get { return FillModel.StartColor; }
            set
            {
                if (FillModel.StartColor != value)
                {
                    FillModel.StartColor = FillModel.EndColor = value;
                    OnPropertyChanged(() => BackColor);
                }
            }
        }

        private System.Drawing.Font _font;
        /// <summary>
        /// The page's font.
        /// </summary>
        public System.Drawing.Font Font
        {
            get { return _font; }
            set
            {
                if (_font != value)
                {
                    _font = value;
                    OnPropertyChanged(() => Font);
                }
            }
        }

        private FillModel _fillModel;
        /// <summary>
        /// 页面背景填充
        /// </summary>
        public FillModel FillModel
        {
            get { return _fillModel; }
            set
            {
                if (_fillModel != value)
                {
                    _fillModel = value;
                    OnPropertyChanged(() => FillModel);
                }
            }
        }

        /// <summary>
        /// The node that holds the page.
        /// </summary>
        public NodeModel NodeModelValue { get; set; }

        public ProjectModel ProjectModelValue
        {
            get { return NodeModelValue == null ? null : NodeModelValue.ProjectModelValue; }
        }

        /// <summary>
        /// 页面上的对象
        /// </summary>
        public List<TeachObjectBase> Objects { get; private set; }

        public void AddObject(TeachObjectBase obj)
        {
            obj.PageModel = this;
            if (!Objects.Contains(obj)) Objects.Add(obj);
        }

        public string Name
        {
            get { return Teach_page.name; }
            set
            {
                if (Teach_page.name != value)
                {
                    Teach_page.name = value;
                    OnPropertyChanged(() => Name);
                }
            }
        }

        /// <summary>
        /// Set by the page list that holds the page; gives the 1-based page number.
        /// </summary>
        public System.Func<int> GetPageNumberMehotd { get; set; }

        /// <summary>
        /// 1-based number of the page in its node; -1 before the page is in a list.
        /// </summary>
        public int PageNumber
        {
            get { return GetPageNumberMehotd == null ? -1 : GetPageNumberMehotd(); }
        }

        /// <summary>
        /// 0-based position of the page in its node; -1 when it is in none.
        /// </summary>
        public int Index
        {
            get { return NodeModelValue == null ? -1 : NodeModelValue.PageImpl.GetPageIndex(this); }
        }

        private string _imagePath;
        /// <summary>
        /// 页面缩略图文件
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                if (_imagePath != value)
                {
                    _imagePath = value;
                    OnPropertyChanged(() => ImagePath);
                }
            }
        }

        /// <summary>
        /// Makes thumbFile the page's thumbnail path (the picture may be written there after);
        /// an empty argument keeps the old one. Returns the path in use.
        /// </summary>
        public string SetThumb(string thumbFile)
        {
            if (!string.IsNullOrEmpty(thumbFile))
                ImagePath = thumbFile;
            return ImagePath;
        }

        /// <summary>
        /// 模板背景资源
        /// </summary>
        public ResourceModel BackgroundImageResource { get; set; }
    }
}
