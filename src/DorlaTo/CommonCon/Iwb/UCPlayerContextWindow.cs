using DorlaTo.CommonCon.TextArea;

namespace DorlaTo.CommonCon.Iwb
{
    /// <summary>
    /// Right-click window of a player element (animation): the designer's object menu.
    /// </summary>
    public class UCPlayerContextWindow : UcTextAreaContextWindow
    {
    }
}
