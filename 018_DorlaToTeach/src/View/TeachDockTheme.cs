using System;
using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The designer's docking look: the docking library's plain parts (its built-in default
    /// theme's panes, strips, captions and indicators) with the skin (colours, gradients, fonts)
    /// that FrmZenmeVex builds.
    /// </summary>
    public class TeachDockTheme : ThemeBase
    {
        public TeachDockTheme(DockPanelSkin skin)
        {
            Type defaultType = typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            ThemeBase plain = (ThemeBase)Activator.CreateInstance(defaultType, true);
            DockPanelExtender from = plain.Extender;
            Extender.AutoHideStripFactory = from.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            Extender.DockPaneFactory = from.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneStripFactory = from.DockPaneStripFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.FloatWindowFactory = from.FloatWindowFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
            ColorPalette = plain.ColorPalette;
            ImageService = plain.ImageService;
            PaintingService = plain.PaintingService;
            Skin = skin ?? plain.Skin;
        }
    }
}
