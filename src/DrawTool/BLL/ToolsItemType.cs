/*
 * Names the toolbar items with implicit values running from Select = 0 up to Exit = 41, each one
 * more than the last. Any code that pairs a member with a position in another list depends on this
 * order, so inserting a member mid-list shifts every later value.
 */
namespace DrawTool.BLL
{
    /// <summary>
    /// 工具项，顺序与 ToolInfos.ItemNameArray 一致
    /// </summary>
    public enum ToolsItemType
    {
        Select, Draw, Transparent, Blackboard, Clip, Record, File,
        Classroom, StartClassroom, ScreenBroadcast, ScreenMonitor, LockScreen, ClassroomEvaluation, SendFile, EndClassroom,
        SmallTools, Searchlight, Curtain,
        Pen, PenRed, PenBlue, PenBlack, PenWhite,
        Sketchpad, Eraser,
        Clear,
        Save, Back, ClassroomRecord, MobileTeaching, StartMobileTeaching,
        RemoteControl, MobileBooth, ScreenProjection, RemoteDesktop, Photo, Camera, CoursewareShow, EndMobileTeaching, StopRemote, Countdown,
        Exit
    }
}
