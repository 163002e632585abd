/*
 * Holds two integer arrays, appResult and contentResult; either may be null.
 */
namespace DorlaTo.Model.ServerModel
{
    public class PermissionResult
    {
        public int[] appResult { get; set; }
        public int[] contentResult { get; set; }
    }
}
