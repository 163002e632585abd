/*
 * Shared teaching state: the active project, node, page and object, the current CoursewareState,
 * and a template callback. Each change event passes two values of the changed type plus a
 * CoursewareState.
 */
using System;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.ITeach
{
    /// <summary>
    /// 教学环境
    /// </summary>
    public interface ITeachContext
    {
        ProjectModel ActivieProject { get; }
        NodeModel ActivieNode { get; }
        PageModel AcitivePage { get; }
        TeachObjectBase ActivieObject { get; }
        /// <summary>
        /// Dispose is declared directly rather than inherited from IDisposable, so a using
        /// statement cannot take an ITeachContext.
        /// </summary>
        void Dispose();

        CoursewareState State { get; set; }
        /// <summary>
        /// This is a settable Action property rather than an event, so each assignment replaces the
        /// previous callback instead of adding to it.
        /// </summary>
        Action<TemplateModel> ApplyTemplateCallBack { get; set; }

        event Action<CoursewareState> StatChanged;
        /// <summary>
        /// 项目发生改变
        /// </summary>
        event Action<ProjectModel, ProjectModel, CoursewareState> ProjectChanged;
        /// <summary>
        /// 流程节点发生改变
        /// </summary>
        event Action<NodeModel, NodeModel, CoursewareState> NodeChanged;
        /// <summary>
        /// 页面发生改变
        /// </summary>
        event Action<PageModel, PageModel, CoursewareState> PageChanged;

        /// <summary>
        /// 教学对象发生改变
        /// </summary>
        event Action<TeachObjectBase, TeachObjectBase, CoursewareState> ObjectChanged;
    }
}
