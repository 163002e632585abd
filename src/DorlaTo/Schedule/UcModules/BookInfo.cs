namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// A book of the recent-reading list (DalBook).
    /// </summary>
    public class BookInfo
    {
    }
}
