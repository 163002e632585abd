using System.Windows.Forms;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// Links a teaching control's view back to the control it shows (TeachControlTypeFactory.ControlInstanceNew).
    /// </summary>
    public static class TeachControlExtension
    {
        public static void SetTeachControl(this Control view, ITeachControl teachControl)
        {
            view.Tag = teachControl;
        }
    }
}
