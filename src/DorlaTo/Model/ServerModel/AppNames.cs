/*
 * Defines two app-name string constants so callers share one spelling.
 */
namespace DorlaTo.Model.ServerModel
{
    public class AppNames
    {
        public const string ZENMEVEX = "备课";
        public const string SHOUKE = "授课";
    }
}
