using System.Windows.Forms;

namespace DorlaTo.Common.Extension
{
    public static class ControlEx
    {
        /// <summary>
        /// Whether the control can take Invoke/BeginInvoke calls: it exists, has its window
        /// handle and is not disposed or being disposed.
        /// </summary>
        public static bool GetValidlHandle(this Control control)
        {
            return control != null && !control.IsDisposed && !control.Disposing && control.IsHandleCreated;
        }
    }
}
