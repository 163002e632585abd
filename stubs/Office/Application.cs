// Stand-in: the Office host's automation objects. Office is not installed here, so no object
// implements them: creating one through COM fails, as it does on a machine without Office.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        string Version { get; }
        void Quit();
    }
}

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        string Version { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Application
    {
        string Version { get; }
        void Quit();
    }
}
