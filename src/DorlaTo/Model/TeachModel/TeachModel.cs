/*
 * Models for teaching content: two BookModel subtypes for courseware and design entries, a fill
 * description, a loading object, and a flow node with its pages. FillModel and NodeModel wrap
 * entity objects (fill, teach_flow_node), and most of their properties read and write those
 * entities directly. A NodeModel owns a PageImplModel that points back to it. Page additions,
 * inserts and removals made through PageImplModel are reported to the node's ProjectModelValue,
 * while PageThumbsModelList edits the same list without reporting. Page numbers are delegates that
 * compute a page's current 1-based position, so they follow later edits.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model.ResModel;
using System.Drawing;
using System.ComponentModel;
using System.Linq.Expressions;
using DorlaTo.Model.Database;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Extension;
using DorlaTo.Model.Catelog;

namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// Stores everything in the inherited commidity object; the constructor sets its com_type to
    /// 1000, and CommidityEx hands out that same object.
    /// </summary>
    public class CoursewareModel : BookModel
    {
        public CoursewareModel()
        {
              commidity.com_type = 1000;
        }

        public override string SignString
        {
            get { return "ucl"; }
        }

        public override object CommidityEx
        {
            get
            {
                return commidity;
            }
            set
            {
                // A value that is not a commidity sets commidity to null through the as cast.
                commidity = value as commidity;
            }
        }
        #region 父级中方法

        public override object CreateCommidityEx()
        {
            return new commidity();
        }

        /// <summary>
        /// Creates a fresh instance and passes commidity and CommidityEx, which here are the same
        /// object, to Copy.
        /// </summary>
        public override BookModel Clone()
        {
            CoursewareModel cm = new CoursewareModel();
            cm.Copy(commidity, CommidityEx);
            return cm;
        }
        /// <summary>
        /// 属性变更监视器是否可用
        /// </summary>
        public bool MontiorEnable
        {
            // Has no storage of its own; it reads and writes DependencyProperty.MontiorEnable.
            get { return DependencyProperty.MontiorEnable; }
            set { DependencyProperty.MontiorEnable = value; }
        }

        public event PropertyChangedEventHandler Property_Changed;
        protected virtual void OnPropertyChanged(Expression<Func<object>> property)
        {
            // Notifies only when monitoring is enabled and at least one handler is attached to
            // Property_Changed.
            if (MontiorEnable && Property_Changed != null)
                Property_Changed.Notify(() => property);
        }
        #endregion

    }
    /// <summary>
    /// Unlike CoursewareModel, keeps CommidityEx in its own auto-property, separate from commidity,
    /// and creates a plain object as its extension.
    /// </summary>
    public class DesignModel : BookModel
    {
        public DesignModel()
        {
            this.commidity.com_type = 1001;
            this.commidity.com_type_name = "教学设计";
        }

        public override string SignString
        {
            get { return "design"; }
        }

        public override object CommidityEx
        {
            get;
            set;
        }

        public override object CreateCommidityEx()
        {
            return new object();
        }

        /// <summary>
        /// Returns a new instance that holds only constructor defaults; nothing from this instance
        /// is carried over.
        /// </summary>
        public override BookModel Clone()
        {
            return new DesignModel();
        }
    }
    public class ActionModel
    {

    }
    /// <summary>
    /// 填充对象模型
    /// </summary>
    public class FillModel : DependencyProperty
    {
        /// <summary>
        /// Fill must exist before the property setters below run, because each of them writes into
        /// it; the defaults give a solid white, vertical colour fill with a freshly generated key.
        /// </summary>
        public FillModel()
        {
            Fill = new fill();
            Fill.id = commidity.GenerateEncKey(null);
            Type = FillType.Color;
            StartColor = Color.White;
            EndColor = Color.White;
            Direction = FillDirection.Vertical;
        }

        /// <summary>
        /// The id is regenerated after Fill.Copy, replacing whatever id the copy brought over. The
        /// resource is cloned under newFillResourceId only when one is attached, and assigning it
        /// through the Resource setter also updates fm.Fill.resource_id.
        /// </summary>
        public FillModel Clone(string newFillResourceId)
        {
            FillModel fm = new FillModel();
            fm.Fill.Copy(Fill);
            fm.Fill.id = commidity.GenerateEncKey(null);

            if (this.Resource != null)
            {
                fm.Resource = (this.Resource).Clone(newFillResourceId) as DorlaTo.Model.ResModel.ResourceModel;
            }
            return fm;
        }

        public fill Fill { get; set; }

        /// <summary>
        /// Colours are kept in the entity as ARGB integers; for example, Color.White is stored as
        /// -1 (0xFFFFFFFF) and read back with Color.FromArgb.
        /// </summary>
        public Color StartColor
        {
            get { return Color.FromArgb((int)Fill.start_clr.Value); }
            set { Fill.start_clr = value.ToArgb(); }
        }
        /// <summary>
        /// Raw view of the same stored value, for callers that work with the integer directly.
        /// </summary>
        public int StartColorInt
        {
            get { return (int)Fill.start_clr.Value; }
            set { Fill.start_clr = value; }
        }
        public Color EndColor
        {
            get { return Color.FromArgb((int)Fill.end_clr.Value); }
            set { Fill.end_clr = value.ToArgb(); }
        }
        public int EndColorInt
        {
            get { return (int)Fill.end_clr.Value; }
            set { Fill.end_clr = value; }
        }
        /// <summary>
        /// Only a stored 0 reads as Vertical; any other number, such as 1 or 2, reads as
        /// Horizontal, and writing stores 0 or 1.
        /// </summary>
        public FillDirection Direction
        {
            get { return Fill.direction == 0 ? FillDirection.Vertical : FillDirection.Horizontal; }
            set { Fill.direction = value == FillDirection.Vertical ? 0 : 1; }
        }
        public long DirectionLong
        {
            get { return Fill.direction.Value; }
            set { Fill.direction = value; }
        }

        /// <summary>
        /// Same mapping as Direction: 0 means Color, and every other stored value means Resrouce.
        /// </summary>
        public FillType Type
        {
            get { return Fill.type == 0 ? FillType.Color : FillType.Resrouce; }
            set { Fill.type = value == FillType.Color ? 0 : 1; }
        }

        public long TypeLong
        {
            get { return Fill.type.Value; }
            set { Fill.type = value; }
        }

        private ResourceModel resource;
        /// <summary>
        /// Keeps Fill.resource_id in step with the attached resource: setting null stores an empty
        /// id, otherwise the resource's res.id is stored.
        /// </summary>
        public ResourceModel Resource
        {
            get { return resource; }
            set
            {
                resource = value;
                if (value == null) Fill.resource_id = "";
                else
                    Fill.resource_id = value.res.id;
            }
        }
    }

    public class FrameModel
    {

    }

    /// <summary>
    /// 加载
    /// </summary>
    public class LoadingObject : TeachObjectBase
    {
        /// <summary>
        /// Extra arguments given at construction and handed unchanged to clones, so a clone refers
        /// to the same list object.
        /// </summary>
        List<object> param;
        #region 构造
        /// <summary>
        /// Loading objects cannot be scaled or dragged.
        /// </summary>
        public LoadingObject(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page, List<object> param)
            : base(teachControlMeta, res, page)
        {
            this.param = param;
            this.UseScale = false;
            this.UseDrag = false;
        }
        #endregion
        #region 属性
        #endregion
        #region 方法

        /// <summary>
        /// Builds the copy from the same control meta, resource, page and parameter list, then
        /// passes the new resource and fill-resource ids to CloneTo.
        /// </summary>
        public override TeachObjectBase Clone(string newResourceId, string newFillResourceId)
        {
            LoadingObject LO = new LoadingObject(this.TeachControlMetaValue, this.ResourceModel, PageModel, param);
            CloneTo(LO, newResourceId, newFillResourceId);
            return LO;
        }
        #endregion
    }

    /// <summary>
    /// 教学流程节点对象表示单个子项流程
    /// </summary>
    public class NodeModel : DependencyProperty, IThumbsModel, IChapterNode
    {
        /// <summary>
        /// PageImpl gets a back-reference to this node because its page edits report through
        /// NodeModel.ProjectModelValue. The handler subscription forwards this node's property
        /// changes to the project once ProjectModelValue is set.
        /// </summary>
        public NodeModel()
        {
            Teach_flow_node = new teach_flow_node();
            Teach_flow_node.id = commidity.GenerateEncKey(null);
            Teach_flow_node.name = "flow_node";
            PageImpl = new PageImplModel();
            PageImpl.NodeModel = this;
            this.PropertyChanged += new PropertyChangedEventHandler(NodeModel_PropertyChanged);
        }

        /// <summary>
        /// Changes raised before the node is attached to a project are dropped, not queued.
        /// </summary>
        void NodeModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ProjectModelValue == null) return;
            ProjectModelValue.SendChangeMessage(this, null, null, e.PropertyName);
        }

        private teach_flow_node _teach_flow_node;
        /// <summary>
        /// 数据库流程实体
        /// </summary>
        public teach_flow_node Teach_flow_node
        {
            get { return _teach_flow_node; }
            set
            {
                // Setters in this class raise a notification only when the value actually changes,
                // so assigning the same reference raises nothing.
                if (_teach_flow_node != value)
                {
                    _teach_flow_node = value;
                    OnPropertyChanged(() => Teach_flow_node);
                }
            }
        }

        private ProjectModel _projectModelValue;
        public ProjectModel ProjectModelValue
        {
            get { return _projectModelValue; }
            set
            {
                if (_projectModelValue != value)
                {
                    _projectModelValue = value;
                    OnPropertyChanged(() => ProjectModelValue);
                }
            }
        }

        private PageImplModel _pageImpl;
        public PageImplModel PageImpl
        {
            get { return _pageImpl; }
            set
            {
                if (_pageImpl != value)
                {
                    _pageImpl = value;
                    OnPropertyChanged(() => PageImpl);
                }
            }
        }

        /// <summary>
        /// Writes straight into the entity, so this value and Teach_flow_node.id are always the
        /// same.
        /// </summary>
        public string NodeId
        {
            get { return Teach_flow_node.id; }
            set
            {
                if (Teach_flow_node.id != value)
                {
                    Teach_flow_node.id = value;
                    OnPropertyChanged(() => NodeId);
                }
            }
        }
        /// <summary>
        /// Supplied by the owner so the node number can be computed from outside; NodeNumber calls
        /// it on every read.
        /// </summary>
        private Func<int> _getNodeNumberMethod;
        public Func<int> GetNodeNumberMethod
        {
            get { return _getNodeNumberMethod; }
            set
            {
                if (_getNodeNumberMethod != value)
                {
                    _getNodeNumberMethod = value;
                    OnPropertyChanged(() => GetNodeNumberMethod);
                }
            }
        }

        public int PageTotal
        {
            get
            {
                return PageImpl.Count;
            }
        }

        public string NodeName
        {
            get { return Teach_flow_node.name; }
            set
            {
                if (Teach_flow_node.name != value)
                {
                    Teach_flow_node.name = value;
                    OnPropertyChanged(() => NodeName);
                }
            }
        }

        public int NodeNumber
        {
            get
            {
                // Throws a NullReferenceException if GetNodeNumberMethod was never set.
                return GetNodeNumberMethod.Invoke();
            }
        }

        /// <summary>
        /// The node's thumbnail is that of its first page; empty when it has no page.
        /// </summary>
        public string ImagePath
        {
            get { return PageImpl.Count == 0 ? string.Empty : PageImpl.PageList[0].ImagePath; }
        }

        /// <summary>
        /// Position of this node in the project's flow node list; ProjectModelValue must be set
        /// first.
        /// </summary>
        public int Index
        {
            get
            {
                return ProjectModelValue.FlowImpl.NodeList.IndexOf(this);
            }
        }
    }

    /// <summary>
    /// 对象集合容器
    /// </summary>
    public class ObjCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// 删除选中的对象
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public bool DeleteObject(TeachObjectBase objectBase)
        {
            // Returns true whether or not the object was in the collection, since ArrayList.Remove
            // ignores absent items.
            this.Remove(objectBase);
            return true;
        }
        /// <summary>
        /// 选中该对象
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public bool Add(TeachObjectBase objectBase)
        {
            // Typed overload beside ArrayList.Add(object); it returns true instead of the new
            // index.
            base.Add(objectBase);
            return true;
        }
    }


    /// <summary>
    /// Pages of one node. AddRange, Insert and Remove need NodeModel and its ProjectModelValue to
    /// be set, because each change is reported to the project.
    /// </summary>
    public class PageImplModel
    {
        public PageImplModel()
        {
            this.PageList = new List<PageModel>();
            // The thumbs list wraps this same List instance, so changes made through either one
            // are seen by both.
            this.ThumbsModelList = new PageThumbsModelList(this.PageList);
        }

        public IThumbsModelList ThumbsModelList { get; private set; }

        public List<PageModel> PageList { get; set; }

        public int GetPageIndex(PageModel model)
        {
            return PageList.IndexOf(model);
        }

        public NodeModel NodeModel { get; set; }


        public void AddRange(params PageModel[] models)
        {
            foreach (PageModel page in models)
            {
                PageModel model = page;
                // The delegate captures the list, not a fixed number, so the page number is
                // recomputed on each call; for example, after another page is inserted at index 0,
                // a page that was number 1 reports 2.
                model.GetPageNumberMehotd = () => PageList.IndexOf(model) + 1;
                PageList.Add(page);
                // Each page is reported separately, with change code "1" for an addition; Remove
                // uses "-1".
                this.NodeModel.ProjectModelValue.SendChangeMessage(this.NodeModel, page, null, "1");
            }
        }

        public void Insert(int index, PageModel model)
        {
            // Same numbering delegate and "1" report as AddRange, but at a chosen position; index
            // may range from 0 to Count.
            model.GetPageNumberMehotd = () => PageList.IndexOf(model) + 1;
            PageList.Insert(index, model);
            this.NodeModel.ProjectModelValue.SendChangeMessage(this.NodeModel, model, null, "1");
        }


        public void Remove(PageModel model)
        {
            // The "-1" report is sent after the removal attempt, whether or not the page was
            // found.
            PageList.Remove(model);
            this.NodeModel.ProjectModelValue.SendChangeMessage(this.NodeModel, model, null, "-1");
        }

        public int Count
        {
            get { return PageList.Count; }
        }

        public PageModel FindPageByPageNumber(int pageNumber)
        {
            // Page numbers are 1-based: number 1 returns PageList[0], while 0 or a number above
            // Count throws ArgumentOutOfRangeException.
            return PageList[pageNumber - 1];
        }

        public int GetPageNumberByFlowNode(PageModel node)
        {
            // Returns 0 for a page not in this list, since IndexOf gives -1.
            return PageList.IndexOf(node) + 1;
        }



    }

    /// <summary>
    /// Lets thumbnail views edit the page list through IThumbsModelList. Every item must be a
    /// PageModel or the cast throws InvalidCastException, and none of these edits are reported to
    /// the project.
    /// </summary>
    public class PageThumbsModelList : IThumbsModelList
    {
        List<PageModel> pageList;

        public PageThumbsModelList(List<PageModel> pageList)
        {
            this.pageList = pageList;
        }
        public void AddRange(params IThumbsModel[] models)
        {
            foreach (IThumbsModel item in models)
            {
                PageModel model = (PageModel)item;
                // Assigns the same live 1-based numbering as PageImplModel.AddRange.
                model.GetPageNumberMehotd = () => pageList.IndexOf(model) + 1;
                pageList.Add(model);
            }
        }

        public bool Remove(IThumbsModel item)
        {
            return pageList.Remove((PageModel)item);
        }

        public IThumbsModel this[int index]
        {
            get
            {
                return pageList[index];
            }
            set
            {
                pageList[index] = (PageModel)value;
            }
        }

        public void Insert(int index, IThumbsModel item)
        {
            PageModel model = (PageModel)item;
            model.GetPageNumberMehotd = () => pageList.IndexOf(model) + 1;
            pageList.Insert(index, model);
        }

        public int Count
        {
            get { return pageList.Count; }
        }
    }


}
