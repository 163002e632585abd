/*
 * Manages teach controls and the tool window, with AutoHide as a settable flag.
 */
namespace DorlaTo.ICore.ITeach.Designer
{
    public interface IObjectDesigner
    {
        void ClearTeachControls();
        void HideToolWindow();
        void RefreshWindow();
        void ActiveTeachControl(ITeachControl control);
        bool AutoHide { get; set; }
    }
}
