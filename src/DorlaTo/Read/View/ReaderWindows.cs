/*
 * Builds the reader's side windows: the teaching map strip, the table of contents with bookmarks,
 * the new-word strip, a small popup, the question card editor, a naming dialog, the screen-cut
 * viewer and the shared resource page. They pass their results out through events or calls
 * (TurnToPage, OnSave, the map's move events, FrmReadeView.ShowResource, IconGroupDlg.Title), and
 * the owner does the page turning and storing. FrmTeachMap keeps the one piece of shared state,
 * currentIndex. Clicks, Prev, Next and ChangeResource all move it, and it must stay in step with
 * the panel's buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.UIModel;
using DorlaTo.ModelService.Service;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// The lesson's teaching map (教学地图): the resources of the current chapter in order; a click
    /// opens one in the reader, Prev/Next step through them. Docks at the reader's left edge (or
    /// right, after RightMove) as a strip of 155 pixels.
    /// </summary>
    public class FrmTeachMap : UserControl
    {
        /// <summary>
        /// May be null. ChangeResource then only marks the item active and opens nothing.
        /// </summary>
        private readonly FrmReadeView _reader;
        /// <summary>
        /// The model is loaded once, in the constructor. The item list must keep its length
        /// afterwards, because the panel holds exactly one button per item, built there.
        /// </summary>
        private readonly TeachMapService _service = new TeachMapService();
        private readonly Panel _panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
        /// <summary>
        /// _left and _right work as a pair: each click hides the pressed button and shows the
        /// other, so after a click exactly one of them is visible.
        /// </summary>
        private readonly Button _left, _right, _show;

        public event ShowTeachMapEventHandler EventShowTeachMap;
        public event RightMoveEventHandler EventRightMove;
        public event LeftMoveEventHandler EventLeftMove;

        public TeachMapModel TeachMapModel { get; private set; }

        /// <summary>
        /// -1 means nothing is chosen yet. From there Prev does nothing and Next opens item 0.
        /// </summary>
        public int currentIndex = -1;

        public FrmTeachMap(commidity book, string chapterId, string tab, FrmReadeView reader)
        {
            _reader = reader;
            TeachMapModel = _service.GetResourceList(book.id, chapterId);
            _show = Add("教学地图", (s, e) => { if (EventShowTeachMap != null) EventShowTeachMap(this, EventArgs.Empty); });
            // The handler reads _left and _right when it is clicked, after both fields are
            // assigned, so it can refer to a button that is created on the next line.
            _left = Add("<", (s, e) => { _left.Visible = false; _right.Visible = true; if (EventLeftMove != null) EventLeftMove(this, EventArgs.Empty); });
            _right = Add(">", (s, e) => { _right.Visible = false; _left.Visible = true; if (EventRightMove != null) EventRightMove(this, EventArgs.Empty); });
            // Buttons are 28 pixels high and placed every 32, which leaves a 4-pixel gap. Item 2,
            // for example, sits at Top 64.
            int y = 0;
            for (int i = 0; i < TeachMapModel.Resource.items.Count; i++)
            {
                // A fresh copy of i for each pass. The for variable is shared by all the closures,
                // so capturing i directly would give every button the final value of i, which is
                // Count.
                int index = i;
                Button b = new Button { Text = TeachMapModel.Resource.items[i].name, Width = 140, Height = 28, Top = y, Left = 5, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => { currentIndex = index; ChangeResource(index); };
                _panel.Controls.Add(b);
                y += 32;
            }
            // The Fill panel is added before the bottom bar. WinForms docks the later-added bar
            // first, so the panel fills only what is left.
            Controls.Add(_panel);
            Controls.Add(_buttons);
        }

        /// <summary>
        /// Buttons flow into the bottom bar in call order: 教学地图, then &lt;, then &gt;.
        /// </summary>
        private Button Add(string text, EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            b.Click += click;
            _buttons.Controls.Add(b);
            return b;
        }

        public void HideLeftButton() { _left.Visible = false; }

        /// <summary>
        /// Outside teaching mode the map offers no buttons.
        /// </summary>
        public void HideAllButton()
        {
            // Hides all three bar buttons. The resource panel stays as it is.
            foreach (Control c in _buttons.Controls) c.Visible = false;
        }

        public void SetPanlVisible(bool visible) { _panel.Visible = visible; }

        public void Prev()
        {
            // With currentIndex 2, Prev decrements it to 1 and opens item 1. At 0 or -1 nothing
            // happens.
            if (currentIndex > 0) ChangeResource(--currentIndex);
        }

        public void Next()
        {
            // With 3 items: from -1 it opens 0, from 1 it opens 2, and at 2 it stops. An empty
            // list makes the bound -1, so nothing opens.
            if (currentIndex < TeachMapModel.Resource.items.Count - 1) ChangeResource(++currentIndex);
        }

        /// <summary>
        /// Marks resource index active and opens it in the reader.
        /// </summary>
        public void ChangeResource(int index)
        {
            // An out-of-range index is ignored and leaves currentIndex unchanged.
            if (index < 0 || index >= TeachMapModel.Resource.items.Count) return;
            currentIndex = index;
            for (int i = 0; i < TeachMapModel.Resource.items.Count; i++)
            {
                TeachMapModel.Resource.items[i].active = i == index;
                // _panel.Controls[i] is item i's button because the constructor added only these
                // buttons, in item order.
                _panel.Controls[i].BackColor = i == index ? Color.SteelBlue : Color.Transparent;
            }
            // The full resource is fetched by id on each change. If it comes back null the item is
            // still marked active but nothing opens.
            ResourceVo vo = _service.GetResource(TeachMapModel.Resource.items[index].resourceid);
            if (vo != null && _reader != null) _reader.ShowResource(vo);
        }
    }

    /// <summary>
    /// 目录: the book's chapters and bookmarks; a click turns to the chapter's (or mark's) page.
    /// </summary>
    public class FrmChapter : Form
    {
        private readonly TreeView _chapters = new TreeView { Dock = DockStyle.Fill };
        private readonly ListBox _marks = new ListBox { Dock = DockStyle.Bottom, Height = 120 };

        public event EventHandler<TurnToPageArgs> TurnToPage;

        public FrmChapter(commidity_book book)
        {
            Text = book != null ? book.title : "目录";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(260, 420);
            // The Fill tree is added before the bottom list, so the list is docked first and the
            // tree takes the rest.
            Controls.Add(_chapters);
            Controls.Add(_marks);
            _marks.DisplayMember = "label";
            // The cast holds because LoadChapter gives every node a Charpter in its Tag.
            _chapters.NodeMouseClick += (s, e) => Turn(((Charpter)e.Node.Tag).startIndex);
            // A click on empty space leaves SelectedItem null, and that click is ignored.
            _marks.Click += (s, e) => { book_mark m = _marks.SelectedItem as book_mark; if (m != null) Turn((int)m.page_index); };
            // The reader builds this window once and shows it again at 目录: its close box hides it.
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        private void Turn(int index)
        {
            // With no subscriber a click does nothing.
            if (TurnToPage != null) TurnToPage(this, new TurnToPageArgs { Index = index });
        }

        /// <summary>
        /// The chapters nest by their level (1 = top).
        /// </summary>
        public void LoadChapter(List<Charpter> chapters)
        {
            // Rebuilds the tree from scratch. The chapters must come in document order, each child
            // after its parent.
            _chapters.Nodes.Clear();
            Stack<TreeNode> path = new Stack<TreeNode>();
            foreach (Charpter cp in chapters ?? new List<Charpter>())
            {
                TreeNode node = new TreeNode(cp.label) { Tag = cp };
                while (path.Count > 0 && ((Charpter)path.Peek().Tag).level >= cp.level) path.Pop();
                if (path.Count == 0) _chapters.Nodes.Add(node); else path.Peek().Nodes.Add(node);
                path.Push(node);
            }
            _chapters.ExpandAll();
        }

        public void LoadMark(List<book_mark> marks)
        {
            _marks.Items.Clear();
            // A null list just leaves the box empty.
            foreach (book_mark m in marks ?? new List<book_mark>()) AddMark(m);
        }

        public void AddMark(book_mark mark)
        {
            if (mark != null) _marks.Items.Add(mark);
        }

        public void DeleteMark(book_mark mark)
        {
            if (mark == null) return;
            // Matching is by id, not by reference, so a different instance of the same mark is
            // found. Only the first match is removed.
            book_mark shown = _marks.Items.Cast<book_mark>().FirstOrDefault(m => m.id == mark.id);
            if (shown != null) _marks.Items.Remove(shown);
        }
    }

    /// <summary>
    /// 生字词: the chapter's new words in a strip above the preparation bar.
    /// </summary>
    public class FrmChineseWord : Form
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly Button _close = new Button { Text = "关闭", Dock = DockStyle.Right, Width = 60 };

        public List<Word> WordList { get; set; }

        public FrmChineseWord()
        {
            // Borderless and manually placed: the owner sets Location and Width before showing it.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Height = 90;
            Controls.Add(_panel);
            Controls.Add(_close);
            // Hides rather than closes, so the same window can be shown again with new words.
            _close.Click += (s, e) => Hide();
        }

        /// <summary>
        /// BringToFront changes the z-order, and with it the order in which WinForms docks the
        /// close button and the panel.
        /// </summary>
        public void AdjustBottonsLocation() { _close.BringToFront(); }

        public void AdjustPanelLocation() { _panel.BringToFront(); }

        public void LoadWordList()
        {
            // Clears the panel first, so repeated loads do not pile up labels. A null WordList
            // leaves the strip empty.
            _panel.Controls.Clear();
            foreach (Word w in WordList ?? new List<Word>())
                _panel.Controls.Add(new Label { Text = w.title, AutoSize = true, Font = new Font(Font.FontFamily, 20), Margin = new Padding(10) });
        }
    }

    /// <summary>
    /// Tells that the marked area holds no word.
    /// </summary>
    public class FrmNoMarkword : Form
    {
        public FrmNoMarkword()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(160, 30);
            Controls.Add(new Label { Text = "没有选中文字", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // Hides itself as soon as it loses activation, for example when the user clicks
            // elsewhere.
            Deactivate += (s, e) => Hide();
        }

        public void ShowErrWnd(Point pt)
        {
            // The Manual start position keeps this Location when the form is shown.
            Location = pt;
            Show();
        }
    }

    /// <summary>
    /// The resource search results window of the reader (closed with the reader's windows).
    /// </summary>
    public class FrmResSearchView : Form
    {
    }

    /// <summary>
    /// A save of the question card: the card's resource id and its questions (JSON).
    /// </summary>
    public delegate void QuestionCardSaveHandler(ResourceDownloadInfo downInfo);

    /// <summary>
    /// 试题卡: the card's questions (JSON text) edited on a panel over the reader; 保存 hands them
    /// to the reader (OnSave), which stores them as the page's question-card resource.
    /// </summary>
    public class UCQuestionCard : UserControl
    {
        private readonly ResourceSearchVo _vo;
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both };

        public event QuestionCardSaveHandler OnSave;

        public UCQuestionCard(string tab, CurrentCommidity commidity, ResourceSearchVo vo)
        {
            // A null vo is replaced by an empty one, so Save always has an object to write to.
            _vo = vo ?? new ResourceSearchVo();
            _text.Text = _vo.TopicJson ?? string.Empty;
            // With RightToLeft flow the first button added, 关闭, sits rightmost and 保存 sits to its
            // left.
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = "关闭" };
            Button save = new Button { Text = "保存" };
            // Disposing the control also takes it off its parent. Text that has not been saved is
            // lost.
            close.Click += (s, e) => Dispose();
            save.Click += (s, e) => Save();
            bar.Controls.Add(close);
            bar.Controls.Add(save);
            Controls.Add(_text);
            Controls.Add(bar);
        }

        public void Save()
        {
            // Writes the text back into the same vo the card was given, then hands that object out
            // inside a new ResourceDownloadInfo.
            _vo.TopicJson = _text.Text;
            if (OnSave != null) OnSave(new ResourceDownloadInfo { vo = _vo });
        }
    }

    /// <summary>
    /// Asks for a name (new icon group, rename).
    /// </summary>
    public class IconGroupDlg : Form
    {
        private readonly TextBox _name = new TextBox { Left = 100, Top = 20, Width = 180 };

        public IconGroupDlg(string title, string caption, string label)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 100);
            // title is the starting text, for example the current name when renaming.
            _name.Text = title;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 120, Top = 60 };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 205, Top = 60 };
            Controls.AddRange(new Control[] { new Label { Text = label, Left = 10, Top = 23, Width = 90 }, _name, ok, cancel });
            // Enter presses 确定 and Esc presses 取消. The buttons' DialogResult values close a modal
            // dialog.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Trimmed on every read. A name of only spaces comes back as an empty string.
        /// </summary>
        public string Title { get { return _name.Text.Trim(); } }
    }

    /// <summary>
    /// A screen cut of the page: shows the picture; copy it or save it as a file.
    /// </summary>
    public class FrmScreenCut : Form
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        /// <summary>
        /// Must be set before the form is shown, because OnLoad reads MarkData from it.
        /// </summary>
        public MarkWordCompleteEventArgs MarkWordArgs { get; set; }

        public Form FrmWinParent { get; set; }

        public FrmScreenCut()
        {
            Text = "截图";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(600, 450);
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button save = new Button { Text = "保存" };
            Button copy = new Button { Text = "复制" };
            save.Click += (s, e) =>
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "(*.png)|*.png", FileName = "page.png" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) _picture.Image.Save(dlg.FileName);
            };
            copy.Click += (s, e) => Clipboard.SetImage(_picture.Image);
            bar.Controls.Add(save);
            bar.Controls.Add(copy);
            Controls.Add(_picture);
            Controls.Add(bar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            byte[] data = MarkWordArgs == null ? null : MarkWordArgs.MarkData as byte[];
            // Only byte[] data gives a picture. The MemoryStream stays open because an Image made
            // by FromStream needs its stream for as long as it lives.
            if (data != null) _picture.Image = Image.FromStream(new MemoryStream(data));
        }
    }

    /// <summary>
    /// 分享资源: the resource centre page listing the shared resources.
    /// </summary>
    public class FrmShareResource : FrmSysResource
    {
        /// <summary>
        /// Differs from FrmSysResource only by the fixed "type=share" argument it passes to the
        /// base constructor.
        /// </summary>
        public FrmShareResource(string reader, CurrentCommidity commidity, Action<ResourceDownloadInfo> downloadRes)
            : base(reader, commidity, downloadRes, "type=share")
        {
        }
    }
}
