/*
 * Carries a single boolean result value.
 */
namespace DorlaTo.Model.ResModel
{
   public class DownloadSuccessed
    {
        public bool result;
    }
}
