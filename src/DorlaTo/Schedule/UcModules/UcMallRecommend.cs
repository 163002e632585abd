namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The shop's recommendation block of the home page.
    /// </summary>
    public class UcMallRecommend : UcHomeList
    {
    }
}
