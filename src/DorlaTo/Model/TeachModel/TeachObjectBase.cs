using System.Drawing;
using DorlaTo.Common.Extension;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.Model.TeachModel
{
    /// <summary>
    /// An object placed on a courseware page. Location and Size are pixels, kept in the object's
    /// resource row (x, y, width, height), whose title is the object's name; ScaleX, ScaleY,
    /// ScaleWidth and ScaleHeight are fractions of the page, kept as extension fields.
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
            if (ResourceModel != null)
            {
                resource r = ResourceModel.res;
                Location = new Point((int)(r.x ?? 0), (int)(r.y ?? 0));
                Size = new Size((int)(r.width ?? 0), (int)(r.height ?? 0));
            }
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

        /// <summary>
        /// 对象说明 (the resource row's description)
        /// </summary>
        public string Description
        {
            get { return ResourceModel.res.description; }
            set { ResourceModel.res.description = value; }
        }

        [FieldExtension]
        public float ScaleX { get; set; }

        [FieldExtension]
        public float ScaleY { get; set; }

        [FieldExtension]
        public float ScaleWidth { get; set; }

        [FieldExtension]
        public float ScaleHeight { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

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
        /// Place and size of a new object on the page: a quarter in from the top left, half the
        /// page; a saved object's own values are read over these when it is loaded.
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
            obj.Location = this.Location;
            obj.Size = this.Size;
            obj.ScaleX = this.ScaleX;
            obj.ScaleY = this.ScaleY;
            obj.ScaleWidth = this.ScaleWidth;
            obj.ScaleHeight = this.ScaleHeight;
        }
    }
}
