using System.Windows.Forms;

namespace DorlaTo.Teach.View
{
    public class LocalResourceManager : UserControl
    {
        public LocalResourceManager(LocalManagerType type, string readerbz, int page)
        {
        }
    }
}
