/*
 * The constructor builds a theme from the library's internal DefaultTheme, created by reflection:
 * it reuses its colour palette, image and painting services and most factories, and replaces
 * three, the auto-hide strip, the auto-hide window and the docked pane. Strip derives each tab's
 * rectangle from its text on every call, and painting, hit testing and bounds all use that one
 * layout so a click lands on the tab drawn there. SlidingPane queues the slide-in and checks again
 * before showing that nothing has changed meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The designer's docking look: the docking library's plain parts (its built-in default
    /// theme's panes, strips, captions and indicators) with the skin (colours, gradients, fonts)
    /// that FrmZenmeVex builds. The library's plain auto-hide strip draws no tabs and measures 0,
    /// and its plain auto-hide window leaves its pane 1x1, so the auto-hidden tool windows get a
    /// strip and a window of their own here; and a tool window that is shown (activated) while
    /// auto-hidden slides in.
    /// </summary>
    public class TeachDockTheme : ThemeBase
    {
        public TeachDockTheme(DockPanelSkin skin)
        {
            // Looked up by name and created with its non-public constructor allowed; without that
            // type the theme cannot be built.
            Type defaultType = typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            ThemeBase plain = (ThemeBase)Activator.CreateInstance(defaultType, true);
            DockPanelExtender from = plain.Extender;
            // Two instances of the stateless AutoHideFactory, one per interface.
            Extender.AutoHideStripFactory = new AutoHideFactory();
            Extender.AutoHideWindowFactory = new AutoHideFactory();
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            // Wrapped so only panes created for a dock state become SlidingPane; float and split
            // panes still come from the plain factory.
            Extender.DockPaneFactory = new PaneFactory(from.DockPaneFactory);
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
            // A null skin falls back to the default theme's skin.
            Skin = skin ?? plain.Skin;
        }

        private class AutoHideFactory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new Strip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new SlideWindow(panel); }
        }

        /// <summary>The window an auto-hidden pane slides in with: it gives the active pane its room (the plain one leaves it 1x1).</summary>
        private class SlideWindow : DockPanel.AutoHideWindowControl
        {
            public SlideWindow(DockPanel panel) : base(panel) { }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                // Non-active panes get an empty rectangle, so only the active one shows, filling
                // the displaying area.
                foreach (Control pane in Controls)
                    if (pane is DockPane) pane.Bounds = pane == ActivePane ? DisplayingRectangle : Rectangle.Empty;
                base.OnLayout(levent);
            }
        }

        /// <summary>The tabs of the auto-hidden windows along the dock panel's edges, in the skin's colours and font.</summary>
        private class Strip : AutoHideStripBase
        {
            private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

            public Strip(DockPanel panel) : base(panel) { }

            private AutoHideStripSkin Skin { get { return DockPanel.Theme.Skin.AutoHideStripSkin; } }

            /// <summary>
            /// Strip thickness is the font height plus 5 pixels each side; e.g. a 12-pixel font
            /// gives 22.
            /// </summary>
            protected override int MeasureHeight() { return Skin.TextFont.Height + 10; }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // Recomputes the whole layout to find the tab; Empty when it is in no strip.
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout()) if (item.Key == tab) return item.Value;
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                // The first tab whose rectangle holds the point; null over empty strip space.
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout()) if (item.Value.Contains(point)) return item.Key.Content;
                return null;
            }

            protected override void OnRefreshChanges() { Invalidate(); }

            protected override void OnPaint(PaintEventArgs e)
            {
                // The strip background uses only the start colour of the strip gradient.
                using (Brush back = new SolidBrush(Skin.DockStripGradient.StartColor)) e.Graphics.FillRectangle(back, ClientRectangle);
                TabGradient look = Skin.TabGradient;
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout())
                {
                    Rectangle r = item.Value;
                    // Taller than wide means a left or right strip: the gradient then runs across
                    // the tab and the text is turned.
                    bool vertical = r.Height > r.Width;
                    using (Brush brush = new LinearGradientBrush(r, look.StartColor, look.EndColor, vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                        e.Graphics.FillRectangle(brush, r);
                    // Save and Restore drop this tab's translate and rotate before the next tab is
                    // drawn.
                    GraphicsState plain = e.Graphics.Save();
                    // With the origin at the tab's centre, the centred format at (0, 0) centres
                    // the text, and a 90-degree turn makes it read top to bottom.
                    e.Graphics.TranslateTransform(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
                    if (vertical) e.Graphics.RotateTransform(90);
                    using (Brush text = new SolidBrush(look.TextColor))
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        e.Graphics.DrawString(item.Key.Content.DockHandler.TabText, Skin.TextFont, text, 0, 0, format);
                    e.Graphics.Restore(plain);
                }
            }

            private IEnumerable<KeyValuePair<Tab, Rectangle>> TabLayout()
            {
                foreach (DockState state in States)
                {
                    // Edges go top, bottom, left, right; along each strip the panes' tabs follow
                    // one another from the strip's start.
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int at = vertical ? strip.Top : strip.Left;
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            // Text width plus 16 pixels, then a 2-pixel gap; e.g. text 60 wide
                            // gives a 76-pixel tab, and the next starts 78 further on.
                            int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? "", Skin.TextFont).Width + 16;
                            yield return new KeyValuePair<Tab, Rectangle>(tab, vertical ? new Rectangle(strip.Left, at, strip.Width, length) : new Rectangle(at, strip.Top, length, strip.Height));
                            at += length + 2;
                        }
                }
            }
        }

        private class PaneFactory : DockPanelExtender.IDockPaneFactory
        {
            private readonly DockPanelExtender.IDockPaneFactory plain;

            public PaneFactory(DockPanelExtender.IDockPaneFactory plain) { this.plain = plain; }

            /// <summary>
            /// Only this overload, for content docked in a state, yields SlidingPane.
            /// </summary>
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show) { return new SlidingPane(content, visibleState, show); }
            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show) { return plain.CreateDockPane(content, floatWindow, show); }
            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) { return plain.CreateDockPane(content, previousPane, alignment, proportion, show); }
            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) { return plain.CreateDockPane(content, floatWindowBounds, show); }
        }

        /// <summary>
        /// A docked pane. Showing a window activates it; an auto-hidden one is then slid in, once the
        /// show is over (the library's Activate clears the panel's auto-hide window at its end).
        /// </summary>
        private class SlidingPane : DockPane
        {
            public SlidingPane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }

            public override IDockContent ActiveContent
            {
                get { return base.ActiveContent; }
                set
                {
                    // The base setter runs first, so the queued check compares against the value
                    // just set.
                    base.ActiveContent = value;
                    // Skipped until the panel has a handle, since BeginInvoke needs one.
                    if (value != null && DockHelper.IsDockStateAutoHide(DockState) && DockPanel.IsHandleCreated)
                        DockPanel.BeginInvoke(new Action(() =>
                        {
                            // By the time the call runs the pane may be disposed, or the content
                            // moved, replaced, hidden or no longer auto-hidden; any of these
                            // cancels the slide-in.
                            if (!IsDisposed && value.DockHandler.Pane == this && ActiveContent == value && !value.DockHandler.IsHidden && DockHelper.IsDockStateAutoHide(value.DockHandler.DockState))
                                DockPanel.ActiveAutoHideContent = value;
                        }));
                }
            }
        }
    }
}
