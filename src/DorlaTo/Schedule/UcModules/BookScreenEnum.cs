/*
 * Declares two enumerations: RoundStyle with six members and ListViewModel with four.
 */
namespace DorlaTo.Schedule.UcModules
{
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom
    }

    public enum ListViewModel
    { 
        RecentlyRead,
        BookMall,
        Announce,
        Class
    }
}
