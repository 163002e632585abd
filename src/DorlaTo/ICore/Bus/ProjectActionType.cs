/*
 * Names what happened to a project, and is passed with the project through
 * ITeachBus.ProjectAction.
 */
namespace DorlaTo.ICore.Bus
{
    /// <summary>
    /// 项目操作类型
    /// </summary>
    public enum ProjectActionType
    {
        Load,
        Open,
        Close,
        CloseProject,
        AddOrCreateProject,
        ZenmeVexCreateNew,
        ZenmeVexOpenAfter,
        ZenmeVexSaveAfter
    }
}
