/*
 * Carries the total record count that GetSkyDriveFile reports through its out parameter.
 */
namespace MicroClassApp.Entity
{
    public class PageEntity
    {
        public int TotalCount { get; set; }
    }
}
