/*
 * Seven modes, Teach through Course, numbered 0 to 6; default(CoursewareState) is Teach.
 */
namespace DorlaTo.ICore.ITeach
{
    public enum CoursewareState
    {
        Teach,
        Preview,
        Edit,
        Play,
        Normal,
        NoPlayer,
        Course
    }
}
