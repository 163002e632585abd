using System.Drawing;
using DorlaTo.Common.Extension;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// An object placed on a courseware page. Position and size are fractions of the page
    /// (ScaleX, ScaleY, ScaleWidth, ScaleHeight) kept in the object's resource row (x, y, width,
    /// height); the title of that row is the object's name.
    /// </summary>
    public abstract class TeachObjectBase : DependencyProperty
    {
        /// <summary>
        /// Name of the teach_object_property row that holds the tab order.
        /// </summary>
        public const string TabIndexName = "TabIndex";

        public TeachObjectBase(TeachControlMeta teachControlMeta, ResourceBase res, PageModel page)
        {
            this.TeachControlMetaValue = teachControlMeta;
            this.ResourceModel = res as ResourceModel;
            this.PageModel = page;
            this.UseScale = true;
            this.UseDrag = true;
            if (ResourceModel != null && ResourceModel.res.x == null)
                SetDefalutScale();
        }

        public TeachControlMeta TeachControlMetaValue { get; private set; }

        /// <summary>
        /// 对象类型ID
        /// </summary>
        public string ObjTypeID
        {
            get { return TeachControlMetaValue.TypeID; }
        }

        public ResourceModel ResourceModel { get; set; }

        public PageModel PageModel { get; set; }

        public ProjectModel ProjectModelValue
        {
            get { return PageModel == null ? null : PageModel.ProjectModelValue; }
        }

        public int PageIndex
        {
            get { return PageModel == null ? -1 : PageModel.Index; }
        }

        /// <summary>
        /// 对象扩展属性（Tab顺序）
        /// </summary>
        public teach_object_property ObjProptrey { get; set; }

        public int TabIndex { get; set; }

        /// <summary>
        /// 对象背景填充
        /// </summary>
        public FillModel FillModel { get; set; }

        /// <summary>
        /// 是否按页面比例缩放
        /// </summary>
        public bool UseScale { get; set; }
        /// <summary>
        /// 是否可拖拽
        /// </summary>
        public bool UseDrag { get; set; }

        public string Name
        {
            get { return ResourceModel.res.title; }
            set
            {
                if (ResourceModel.res.title != value)
                {
                    ResourceModel.res.title = value;
                    OnPropertyChanged(() => Name);
                }
            }
        }

        public float ScaleX
        {
            get { return (float)(ResourceModel.res.x ?? 0); }
            set { ResourceModel.res.x = value; }
        }

        public float ScaleY
        {
            get { return (float)(ResourceModel.res.y ?? 0); }
            set { ResourceModel.res.y = value; }
        }

        public float ScaleWidth
        {
            get { return (float)(ResourceModel.res.width ?? 0); }
            set { ResourceModel.res.width = value; }
        }

        public float ScaleHeight
        {
            get { return (float)(ResourceModel.res.height ?? 0); }
            set { ResourceModel.res.height = value; }
        }

        public PointF Location
        {
            get { return new PointF(ScaleX, ScaleY); }
        }

        public SizeF Size
        {
            get { return new SizeF(ScaleWidth, ScaleHeight); }
        }

        /// <summary>
        /// 资源文件
        /// </summary>
        public string ResourceFileName
        {
            get { return ResourceModel.GetFullFileName(); }
        }

        public string ResourceExtName
        {
            get { return ResourceModel.res.res_type; }
        }

        public string GetThumbnailFileName()
        {
            return ResourceFileName + ".thumb.png";
        }

        /// <summary>
        /// Place and size of a new object: a quarter in from the top left, half the page.
        /// </summary>
        public virtual void SetDefalutScale()
        {
            ScaleX = 0.25f;
            ScaleY = 0.25f;
            ScaleWidth = 0.5f;
            ScaleHeight = 0.5f;
        }

        public abstract TeachObjectBase Clone(string newResourceId, string newFillResourceId);

        /// <summary>
        /// Gives the copy its own resource (newResourceId, file copied) and fill (newFillResourceId)
        /// and this object's settings.
        /// </summary>
        protected void CloneTo(TeachObjectBase obj, string newResourceId, string newFillResourceId)
        {
            obj.ResourceModel = (ResourceModel)this.ResourceModel.Clone(newResourceId);
            if (this.FillModel != null)
                obj.FillModel = this.FillModel.Clone(newFillResourceId);
            obj.UseScale = this.UseScale;
            obj.UseDrag = this.UseDrag;
            obj.TabIndex = this.TabIndex;
        }
    }
}
