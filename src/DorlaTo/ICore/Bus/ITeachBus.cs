/*
 * Declares the teaching component's operations: opening, creating, saving and closing a project,
 * creating teaching objects and their actions by control type, looking up a control type by
 * extension name, and an event carrying a project with a ProjectActionType.
 */
using System;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 授课组件业务
    /// </summary>
    public interface ITeachBus
    {
        ITeachControlTypeFactory TeachControlTypeFactory { get; }

        /// <summary>
        /// 授课模块的当前环境变量
        /// </summary>
        ITeachContext TeachContext { get; set; }

        bool IsPrinting { get; set; }

        /// <summary>
        /// paramters is a params array, so callers may pass any number of extra arguments after
        /// page, or none at all.
        /// </summary>
        TeachObjectBase CreateObjectModel(string controlTypeID, ResourceBase res, PageModel page, params object[] paramters);

        IObjectBaseAction CreateObjectModelAction(string controlID);

        ProjectModel OpenProject(string prjId);

        void OpenCourseware(string prjId);

        ProjectModel CreateProject();

        void CloseProject();

        bool SaveProject();

        ITeachControlType ExtName2ITeachControlType(string name);

        event Action<ProjectModel, ProjectActionType> ProjectAction;

        /// <summary>
        /// Only the action type is passed here; no project argument is given.
        /// </summary>
        void SendProjectActon(ProjectActionType actionType);

        /// <summary>
        /// Drops the factory, the context and every ProjectAction handler.
        /// </summary>
        void Clear();
    }
}
