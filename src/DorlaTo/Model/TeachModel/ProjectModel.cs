/*
 * Models a teaching project as a teach_project record, an ordered flow of nodes and a default fill
 * model. FlowImplModel owns the node list, and NodeThumbsModelList wraps that same list behind
 * IThumbsModelList; both give each added node a lambda that works out its 1-based position when
 * called. Adds and removals made through FlowImplModel report back to SendChangeMessage, which
 * raises PropertyChanging and marks the project dirty only while MontiorEnable is on. The cover
 * image is the first page of the first node.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DorlaTo.Common.Extension;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using System.ComponentModel;
namespace DorlaTo.Model.TeachModel
{
    public class ProjectModel : BookModel, INotifyPropertyChanged
    {
        //原始的精灵模型
        private teach_project _teach_project;
        /// <summary>
        /// Links the new flow back to this project, which FlowImplModel.AddRange and Remove need in
        /// order to call SendChangeMessage.
        /// </summary>
        public ProjectModel()
        {
            commidity.com_type = 1000L;
            Teach_project = new teach_project();
            FlowImpl = new FlowImplModel();
            FlowImpl.ProjectModel = this;
            DefaultFillModel = new FillModel();
        }
        public override object CreateCommidityEx()
        {
            return new teach_project();
        }
        public override void Copy(commidity com, object comEx)
        {
            base.Copy(com, comEx);
            Teach_project.Copy((teach_project)comEx);
        }
        /// <summary>
        /// Only commidity and CommidityEx are handed to Copy; the new project's FlowImpl and
        /// DefaultFillModel are the ones its constructor creates.
        /// </summary>
        public override BookModel Clone()
        {
            ProjectModel project = new ProjectModel();
            project.Copy(commidity, CommidityEx);
            return project;
        }
        /// <summary>
        /// Returns the empty or null thumb path unchanged without copying; otherwise copies the
        /// image to ConverFullFileName and returns that path.
        /// </summary>
        public string MakeCoverFile()
        {
            string coverBmp = GetFirstPageThumb();
            if (string.IsNullOrEmpty(coverBmp))
                return coverBmp;
            FileHelper.CopyFile(coverBmp, ConverFullFileName);
            return ConverFullFileName;
        }
        /// <summary>
        /// Returns string.Empty when the flow has no nodes or the first node has no pages.
        /// </summary>
        public string GetFirstPageThumb()
        {
            if (this.FlowImpl.ThumbsModelList.Count == 0)
                return string.Empty;
            //先查找封面
            NodeModel node = this.FlowImpl.ThumbsModelList[0] as NodeModel;
            if (node.PageImpl.Count == 0)
                return string.Empty;
            PageModel page = node.PageImpl.PageList[0];
            return page.ImagePath;
        }
        //添加监听器后，用来主动触发属性改变事件
        public void SendChangeMessage(NodeModel node, PageModel page, TeachObjectBase obj, string propertyName = null)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("propertychange->node:{0}-page:{1}-object:{2}-property:{3}", node == null ? "null" : node.NodeName, page == null ? "null" : page.Index.ToString(), obj == null ? "null" : obj.Name, propertyName == null ? "null" : propertyName));
            if (MontiorEnable)
            {
                if (PropertyChanging != null)
                    PropertyChanging(node, page, obj, propertyName);
                IsDirty = true;
            }
        }
        public event Action<NodeModel, PageModel, TeachObjectBase, string> PropertyChanging;
        //流程脚本
        public FlowImplModel FlowImpl { get; set; }
        //默认的模板设置
        public FillModel DefaultFillModel { get; set; }
        //流程节点数
        public int FlowNodeTotal
        {
            get
            {
                return FlowImpl.Count;
            }
        }
        /// <summary>
        /// Setting a value that is not a teach_project stores null, so the next read of
        /// Teach_project calls InitCommidityEx.
        /// </summary>
        public override object CommidityEx { get { return Teach_project; } set { Teach_project = value as teach_project; } }
        public override string SignString
        {
            get { return "ucl"; }
        }
        public teach_project Teach_project
        {
            // If no InitCommidityEx handler is attached, or it leaves the field unset, the getter
            // returns null.
            get
            {
                if (_teach_project == null)
                {
                    if (InitCommidityEx != null)
                    {
                        InitCommidityEx(this);
                    }
                }
                return _teach_project;
            }
            set
            {
                _teach_project = value;
            }
        }
        //是否是脏文件
        public bool IsDirty { get; set; }
        public string TemplateNmae
        {
            get
            {
                return Teach_project.page_prefix;
            }
            set
            {
                Teach_project.page_prefix = value;
            }
        }

        #region 用于模板主动触发属性刷新

        /// <summary>
        //解决模板页面无法监听事件的问题，添加主动触发机制，当对象修改后，主动触发一个消息，让模板做出相应的事件
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler Property_Changed;
        protected virtual void OnPropertyChanged(Expression<Func<object>> property)
        {
            if (MontiorEnable && Property_Changed!=null)
                Property_Changed.Notify(() => property);
        }
        /// <summary>
        //是否启动属性监听
        /// </summary>
        public bool MontiorEnable
        {
            get
            {
                return DependencyProperty.MontiorEnable;
            }
            set
            {
                DependencyProperty.MontiorEnable = value;
            }
        }
        #endregion
    }
    public class FlowImplModel
    {
        /// <summary>
        /// NodeList and ThumbsModelList share one list instance; assigning a new list to NodeList
        /// later leaves ThumbsModelList on the old one.
        /// </summary>
        public FlowImplModel()
        {
            NodeList = new List<NodeModel>();
            ThumbsModelList = new NodeThumbsModelList(NodeList);
        }
        //序列化数据源
        public IThumbsModelList ThumbsModelList { get; private set; }
        public List<NodeModel> NodeList { get; set; }

        /// <summary>
        /// The lambda reads the position when called, so numbers follow later changes: with three
        /// nodes the second reports 2, after the first is removed it reports 1, and a removed node
        /// reports 0 because IndexOf returns -1.
        /// </summary>
        public void AddRange(params NodeModel[] models)
        {
            foreach (NodeModel node in models)
            {
                node.GetNodeNumberMethod = new Func<int>(() => NodeList.IndexOf(node) + 1);
                NodeList.Add(node);
                ProjectModel.SendChangeMessage(node, null, null, "1");
            }
        }
        public void Remove(NodeModel node)
        {
            NodeList.Remove(node);
            ProjectModel.SendChangeMessage(node, null, null, "-1");
        }
        public int Count
        {
            get
            {
                return NodeList.Count;
            }
        }
        /// <summary>
        /// pageNumber is 1-based: 1 returns NodeList[0]; values outside 1..Count throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public NodeModel FindFlowNodeByPageNumber(int pageNumber)
        {
            return NodeList[pageNumber - 1];
        }
        public int GetPageNumberByFlowNode(NodeModel node)
        {
            return NodeList.IndexOf(node) + 1;
        }

        public ProjectModel ProjectModel { get; set; }

    }
    /// <summary>
    /// Unlike FlowImplModel, its add, remove, insert and indexer send no change messages and leave
    /// IsDirty alone.
    /// </summary>
    public class NodeThumbsModelList : IThumbsModelList
    {
        private List<NodeModel> nodeList;
        public NodeThumbsModelList(List<NodeModel> nodeList)
        {
            this.nodeList = nodeList;
        }
        public void AddRange(params IThumbsModel[] models)
        {
            // The foreach casts each item to NodeModel, so any other IThumbsModel throws
            // InvalidCastException.
            foreach (NodeModel node in models)
            {
                node.GetNodeNumberMethod = new Func<int>(() => nodeList.IndexOf(node) + 1);
                nodeList.Add(node);
            }
        }
        public bool Remove(IThumbsModel item)
        {
            return nodeList.Remove((NodeModel)item);
        }
        public IThumbsModel this[int index]
        {
            get
            {
                return nodeList[index];
            }
            set
            {
                nodeList[index] = (NodeModel)value;
            }
        }
        /// <summary>
        /// Gives the node the same position lambda as AddRange; index must lie within 0..Count.
        /// </summary>
        public void Insert(int index, IThumbsModel item)
        {
            NodeModel node = (NodeModel)item;
            node.GetNodeNumberMethod = new Func<int>(() => nodeList.IndexOf(node) + 1);
            nodeList.Insert(index, node);
        }
        public int Count
        {
            get
            {
                return nodeList.Count;
            }
        }
    }
    /// <summary>
    /// Background settings for a template page; ApplyIndex starts at -1, so IsHome is false until
    /// it is set to 0.
    /// </summary>
    public class TemplatePageModel
    {
        public TemplatePageModel()
        {
            BackColor = System.Drawing.Color.White;
            ApplyIndex = -1;
            BackgroundImagePath = null;
        }
        public System.Drawing.Color BackColor { get; set; }
        public int ApplyIndex { get; set; }
        public string BackgroundImagePath { get; set; }
        /// <summary>
        /// Newtonsoft skips this property; only BackgroundImagePath is serialised.
        /// </summary>
        [JsonIgnore]//背景资源路径
        public ResourceModel BackgroundImageResource{get;set;}
        public bool IsHome()
        {
            return ApplyIndex == 0;
        }
    }
}
