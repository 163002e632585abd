/*
 * Builds the reader's tool strips from plain flat text buttons. BarBase splits itself into a
 * filling panel for a bar's own buttons and a right-docked panel whose minimize and close buttons
 * raise OnMinimize and OnClose. The two mode bars map each enum value to its button in a
 * dictionary, raise ModeChange with the clicked value, and show a pressed button as a SteelBlue
 * back colour until a cancel call or a later click clears it. TitleBar and BottomBar stand alone:
 * a label carrying Text, and four buttons raising their own events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The buttons of the teaching bar (授课模式).
    /// </summary>
    public enum BottomToolBarMode
    {
        /// <summary>
        /// None is 0 and means no pressed button; it never gets a button, so it is never a key of
        /// BottomToolBar's dictionary.
        /// </summary>
        None, Back, Select, Draw, OpenDrawWindow, Eraser, OpenEraserWindow, Scale, Curtain, Light,
        Blackboard, Print, Courseware, Measurement, Recorded, LearnWord, TestRoom
    }

    /// <summary>
    /// The buttons of the preparation bar (备课模式).
    /// </summary>
    public enum PreparationBarMode
    {
        /// <summary>
        /// None has no button here either; each of the other eight gets one in
        /// BottomPreparationToolBar's constructor.
        /// </summary>
        None, TeachingPreview, TeachingNavigation, Annotation, QuestionCard, Scale, Blackboard, SubjectFunction, CartoonExercise
    }

    public class ModeChangeArg : EventArgs
    {
        public BottomToolBarMode Mode { get; set; }
    }

    public class PreparationBarModeChangedArg : EventArgs
    {
        public PreparationBarMode Mode { get; set; }
    }

    /// <summary>
    /// The reader's bar colours.
    /// </summary>
    public static class Constant
    {
        public static class BottomToolBar
        {
            public static readonly Color BottomToolBarBackColor = Color.FromArgb(48, 48, 48);
            public static readonly Color ResourceTabBackColor = Color.FromArgb(64, 64, 64);
        }
    }

    /// <summary>
    /// A strip of text buttons (the bars' images are not here) with a minimize and a close button
    /// at the right.
    /// </summary>
    public class BarBase : UserControl
    {
        /// <summary>
        /// Protected so the derived bars add their mode buttons here; _window holds only minimize
        /// and close.
        /// </summary>
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _window = new FlowLayoutPanel();
        private ToolTip _tip = new ToolTip();

        public event EventHandler<EventArgs> OnClose;
        public event EventHandler<EventArgs> OnMinimize;

        public BarBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _window.Dock = DockStyle.Right;
            _window.AutoSize = true;
            _window.WrapContents = false;
            Buttons.Dock = DockStyle.Fill;
            Buttons.WrapContents = false;
            // Buttons is added before _window, so docking lays out the right-docked panel first
            // and the filling panel takes only the space left of it; swapping the two Add calls
            // would let the mode buttons run under minimize and close.
            Controls.Add(Buttons);
            Controls.Add(_window);
            // Both handlers check for null, so the buttons do nothing until someone subscribes.
            AddButton(_window, "最小化", (s, e) => { if (OnMinimize != null) OnMinimize(this, EventArgs.Empty); });
            AddButton(_window, "关闭", (s, e) => { if (OnClose != null) OnClose(this, EventArgs.Empty); });
        }

        protected Button AddButton(Control parent, string text, EventHandler click)
        {
            // GrowAndShrink sizes each button to its text; the 8 px top margin pushes the buttons
            // down from the strip's top edge.
            Button b = new Button { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Margin = new Padding(2, 8, 2, 3) };
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// The buttons flow from the left; nothing to place by hand.
        /// </summary>
        public void AdjustButtonLocation()
        {
            Buttons.PerformLayout();
        }

        /// <summary>
        /// Shows the subject's own button (experiment room, new words).
        /// </summary>
        public virtual bool ShowSubjectButton { get; set; }
    }

    /// <summary>
    /// 授课工具条: select, pen, eraser, magnifier, curtain, spotlight, blackboard, print, and the
    /// subject's button; the pen, eraser and select buttons stay pressed until another takes over
    /// (OprateMode).
    /// </summary>
    public class BottomToolBar : BarBase
    {
        /// <summary>
        /// The same Button object is also stored under Back in _buttons, so changes made through
        /// this field affect the bar's button.
        /// </summary>
        public Button btnBack;
        private readonly Dictionary<BottomToolBarMode, Button> _buttons = new Dictionary<BottomToolBarMode, Button>();
        /// <summary>
        /// Holds the sticky tool: Select, Draw, Eraser, or None after a cancel; it starts as Select
        /// to match the Select call at the end of the constructor.
        /// </summary>
        private BottomToolBarMode _oprateMode = BottomToolBarMode.Select;

        public event EventHandler<ModeChangeArg> ModeChange;

        public BottomToolBar()
        {
            // The order of these Add calls is the left-to-right order on the strip.
            btnBack = Add(BottomToolBarMode.Back, "返回备课");
            Add(BottomToolBarMode.Select, "选择");
            Add(BottomToolBarMode.Draw, "画笔");
            Add(BottomToolBarMode.OpenDrawWindow, "笔设置");
            Add(BottomToolBarMode.Eraser, "橡皮");
            Add(BottomToolBarMode.OpenEraserWindow, "橡皮设置");
            Add(BottomToolBarMode.Scale, "放大");
            Add(BottomToolBarMode.Curtain, "幕布");
            Add(BottomToolBarMode.Light, "探照灯");
            Add(BottomToolBarMode.Blackboard, "黑板");
            Add(BottomToolBarMode.Print, "打印");
            Add(BottomToolBarMode.Courseware, "课件");
            Add(BottomToolBarMode.Measurement, "展台");
            Add(BottomToolBarMode.Recorded, "微视");
            Add(BottomToolBarMode.LearnWord, "生字");
            Add(BottomToolBarMode.TestRoom, "实验室");
            // Only recolours, so no ModeChange is raised at construction.
            Select(BottomToolBarMode.Select);
        }

        private Button Add(BottomToolBarMode mode, string text)
        {
            Button b = AddButton(Buttons, text, (s, e) => ButtonClick(mode));
            _buttons[mode] = b;
            return b;
        }

        private void ButtonClick(BottomToolBarMode mode)
        {
            // Clicking OpenDrawWindow makes Draw the sticky tool, so both 笔设置 and 画笔 turn blue;
            // clicking Curtain leaves _oprateMode as it was, so Curtain and the current tool are
            // highlighted.
            if (mode == BottomToolBarMode.Select || mode == BottomToolBarMode.Draw || mode == BottomToolBarMode.Eraser)
                _oprateMode = mode;
            else if (mode == BottomToolBarMode.OpenDrawWindow)
                _oprateMode = BottomToolBarMode.Draw;
            else if (mode == BottomToolBarMode.OpenEraserWindow)
                _oprateMode = BottomToolBarMode.Eraser;
            // Recolouring after _oprateMode is updated keeps the new tool, not the old one,
            // highlighted; ModeChange is raised last, so handlers see the bar already recoloured.
            Select(mode);
            if (ModeChange != null) ModeChange(this, new ModeChangeArg { Mode = mode });
        }

        private void Select(BottomToolBarMode mode)
        {
            // Every click recolours every button: at most two end up SteelBlue, the clicked one
            // and the sticky tool, which may be the same button.
            foreach (KeyValuePair<BottomToolBarMode, Button> kv in _buttons)
                kv.Value.BackColor = kv.Key == mode || kv.Key == _oprateMode ? Color.SteelBlue : Color.Transparent;
        }

        /// <summary>
        /// The pen, eraser or select mode the bar is in.
        /// </summary>
        public BottomToolBarMode OprateMode { get { return _oprateMode; } }

        /// <summary>
        /// The sticky mode is cleared only when it matches, so CancelCurtain keeps a Draw tool
        /// while CancelDraw drops it to None; the button's colour is cleared either way.
        /// </summary>
        private void Cancel(BottomToolBarMode mode)
        {
            if (_oprateMode == mode) _oprateMode = BottomToolBarMode.None;
            _buttons[mode].BackColor = Color.Transparent;
        }

        public void CancelSelect() { Cancel(BottomToolBarMode.Select); }
        public void CancelDraw() { Cancel(BottomToolBarMode.Draw); }
        public void CancelEraser() { Cancel(BottomToolBarMode.Eraser); }
        /// <summary>
        /// Blackboard, Curtain, Light, Print and TestRoom never become sticky, so these calls only
        /// remove the highlight their click left.
        /// </summary>
        public void CancelBlackbord() { Cancel(BottomToolBarMode.Blackboard); }
        public void CancelCurtain() { Cancel(BottomToolBarMode.Curtain); }
        public void CancelLight() { Cancel(BottomToolBarMode.Light); }
        public void CancelPrint() { Cancel(BottomToolBarMode.Print); }
        public void CancelTestRoom() { Cancel(BottomToolBarMode.TestRoom); }

        /// <summary>
        /// Clears every pressed button.
        /// </summary>
        public void CancleSeleted()
        {
            // With _oprateMode None, Select(None) matches no key, so every button turns
            // transparent.
            _oprateMode = BottomToolBarMode.None;
            Select(BottomToolBarMode.None);
        }

        /// <summary>
        /// Screen x of the pen button's centre (where its settings window opens).
        /// </summary>
        public int GetPenCenter() { return Center(_buttons[BottomToolBarMode.Draw]); }

        public int GetEraserCenter() { return Center(_buttons[BottomToolBarMode.Eraser]); }

        private static int Center(Control c)
        {
            // PointToScreen of the button's origin gives its left edge on screen; adding half its
            // width gives the centre, e.g. a left edge of 400 and width 40 give 420.
            return c.PointToScreen(Point.Empty).X + c.Width / 2;
        }

        /// <summary>
        /// These setters only hide or show a button; the flow panel closes the gap, and a hidden
        /// button keeps its dictionary entry.
        /// </summary>
        public bool ShowPrintButton { get { return _buttons[BottomToolBarMode.Print].Visible; } set { _buttons[BottomToolBarMode.Print].Visible = value; } }
        public bool ShowCoursewareButton { get { return _buttons[BottomToolBarMode.Courseware].Visible; } set { _buttons[BottomToolBarMode.Courseware].Visible = value; } }
        public bool ShowMesurementButton { get { return _buttons[BottomToolBarMode.Measurement].Visible; } set { _buttons[BottomToolBarMode.Measurement].Visible = value; } }

        public override bool ShowSubjectButton
        {
            // True if either subject button shows, so after SetSubjectButton(true, false) it still
            // reads true.
            get { return _buttons[BottomToolBarMode.TestRoom].Visible || _buttons[BottomToolBarMode.LearnWord].Visible; }
            // Shows or hides both subject buttons together, whereas SetSubjectButton sets each on
            // its own.
            set { _buttons[BottomToolBarMode.TestRoom].Visible = _buttons[BottomToolBarMode.LearnWord].Visible = value; }
        }

        /// <summary>
        /// Shows the subject's button: the experiment room, or the new words (语文).
        /// </summary>
        public void SetSubjectButton(bool testRoom, bool learnWord)
        {
            // Both can be true at once; false for both hides the two.
            _buttons[BottomToolBarMode.TestRoom].Visible = testRoom;
            _buttons[BottomToolBarMode.LearnWord].Visible = learnWord;
        }
    }

    /// <summary>
    /// 备课工具条: teaching preview, navigation, note, question card, magnifier, blackboard, the
    /// subject's function and the cartoon exercise.
    /// </summary>
    public class BottomPreparationToolBar : BarBase
    {
        private readonly Dictionary<PreparationBarMode, Button> _buttons = new Dictionary<PreparationBarMode, Button>();

        public event EventHandler<PreparationBarModeChangedArg> ModeChange;

        public BottomPreparationToolBar()
        {
            Add(PreparationBarMode.TeachingPreview, "授课预览");
            Add(PreparationBarMode.TeachingNavigation, "教学导航");
            Add(PreparationBarMode.Annotation, "批注");
            Add(PreparationBarMode.QuestionCard, "试题卡");
            Add(PreparationBarMode.Scale, "放大");
            Add(PreparationBarMode.Blackboard, "随写板");
            Add(PreparationBarMode.SubjectFunction, "学科功能");
            Add(PreparationBarMode.CartoonExercise, "动漫练习");
        }

        private void Add(PreparationBarMode mode, string text)
        {
            // The lambda reads _buttons[mode] when clicked, after the dictionary entry exists, so
            // it can refer to its own button.
            _buttons[mode] = AddButton(Buttons, text, (s, e) =>
            {
                // Unlike BottomToolBar, a click only turns its own button blue and clears no
                // other, so several can stay pressed until CancelMode is called for each.
                _buttons[mode].BackColor = Color.SteelBlue;
                if (ModeChange != null) ModeChange(this, new PreparationBarModeChangedArg { Mode = mode });
            });
        }

        /// <summary>
        /// Releases a pressed button.
        /// </summary>
        public void CancelMode(PreparationBarMode mode)
        {
            // Passing None throws KeyNotFoundException, since None has no button in the
            // dictionary.
            _buttons[mode].BackColor = Color.Transparent;
        }

        public override bool ShowSubjectButton
        {
            // Only the subject-function button; the cartoon exercise button is toggled separately
            // through ShowSubjectButtonEx.
            get { return _buttons[PreparationBarMode.SubjectFunction].Visible; }
            set { _buttons[PreparationBarMode.SubjectFunction].Visible = value; }
        }

        public bool ShowSubjectButtonEx
        {
            get { return _buttons[PreparationBarMode.CartoonExercise].Visible; }
            set { _buttons[PreparationBarMode.CartoonExercise].Visible = value; }
        }
    }

    /// <summary>
    /// 系统条: the minimize and close buttons only (reading mode).
    /// </summary>
    public class SystemBar : BarBase
    {
    }

    /// <summary>
    /// The reader's title strip.
    /// </summary>
    public class TitleBar : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft };

        public TitleBar()
        {
            BackColor = Color.FromArgb(48, 48, 48);
            Controls.Add(_title);
        }

        /// <summary>
        /// Text is forwarded to the filling label, so setting the bar's Text is what shows the
        /// title.
        /// </summary>
        public override string Text { get { return _title.Text; } set { _title.Text = value; } }
    }

    /// <summary>
    /// The tool strip of a book opened for reference (FrmRecBook): back, select, screen cut and
    /// reference (insert the page into what is being edited).
    /// </summary>
    public class BottomBar : UserControl
    {
        public event EventHandler Back;
        public event EventHandler SelectEvent;
        public event EventHandler ScreenCut;
        public event EventHandler Reference;

        public BottomBar()
        {
            BackColor = Color.FromArgb(64, 64, 64);
            Size = new Size(360, 40);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            // A function returning the event is passed rather than the event's value, which is
            // still null here; reading it at click time picks up handlers attached after
            // construction.
            Add(buttons, "返回", () => Back);
            Add(buttons, "选择", () => SelectEvent);
            Add(buttons, "截图", () => ScreenCut);
            Add(buttons, "引用", () => Reference);
            Controls.Add(buttons);
        }

        private void Add(Control parent, string text, Func<EventHandler> handler)
        {
            Button b = new Button { Text = text, Size = new Size(80, 30), FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Margin = new Padding(4, 5, 4, 5) };
            // The handler is looked up on each click; with no subscriber the click does nothing.
            b.Click += (s, e) => { EventHandler h = handler(); if (h != null) h(this, EventArgs.Empty); };
            parent.Controls.Add(b);
        }
    }
}
