using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The designer's docking look: the skin (colours, gradients, fonts) that FrmZenmeVex builds.
    /// </summary>
    public class TeachDockTheme : ThemeBase
    {
        public TeachDockTheme(DockPanelSkin skin)
        {
            Skin = skin;
        }
    }
}
