/*
 * Names the operations a drawing window can be told to run, numbered from Draw = 0 in declaration
 * order.
 */
namespace DrawTool.BaseClass
{
    /// <summary>
    /// 画笔窗口的操作类型
    /// </summary>
    public enum DrawType
    {
        Draw,
        Switch,
        Clear,
        ClearAll,
        SaveImage,
        Back,
        Clip,
        Record,
        Searchlight,
        Curtain,
        OverClassroom,
        Blackboard,
        ClassroomRecord
    }
}
