using DorlaTo.CommonCon.TextArea;

namespace DorlaTo.CommonCon.NLerningTool
{
    /// <summary>
    /// Right-click window of the subject tool element: the designer's object menu.
    /// </summary>
    public class LanvoTiaContextWindow : UcTextAreaContextWindow
    {
    }
}
