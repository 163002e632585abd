/*
 * Builds the bottom bar of a resource list: a select-all check box and a row of action buttons on
 * the left, and a PageControl docked to the right. Button clicks, check box changes and page
 * changes are turned into the bar's own events, with the bar as the sender. The Type setter
 * decides which of the check box and buttons are visible. SelectAllStateChange lets callers sync
 * the check box without raising SelectAll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 资源管理底栏的种类，决定显示哪些操作按钮。
    /// </summary>
    public enum BarType
    {
        BASIC,
        Local,
        ResourceManager,
        Net,
        MULTIMEDIA,
        MAIN,
        Teaching,
        SELECT,
        PureBar,
        BARLONG
    }

    /// <summary>全选框状态改变的事件数据</summary>
    public class SelectResourceEventArg : EventArgs
    {
        public SelectResourceEventArg(bool selected)
        {
            this.Selected = selected;
        }

        public bool Selected { get; private set; }
    }

    /// <summary>
    /// The page position of a resource list's bottom bar.
    /// </summary>
    public interface IResourceManagerBottomBar
    {
        int CurrentPage { get; set; }
        int Total { get; set; }
    }

    public delegate void SelectResourceEventHandler(object sender, SelectResourceEventArg e);

    /// <summary>
    /// 资源管理窗口的底栏：左边是"全选"和按 BarType 显示的操作按钮(删除、导出、导入、上传、同步)，
    /// 右边是页码控件(PageControl)。
    /// </summary>
    public class ResourceMangerBottomBar : UserControl, IResourceManagerBottomBar
    {
        private readonly CheckBox _chkAll;
        private readonly FlowLayoutPanel _buttons;
        private readonly Button _btnDelete, _btnExport, _btnImport, _btnUpload, _btnSync;
        private readonly PageControl _pageControl;
        private BarType _type;
        /// <summary>
        /// True only while SelectAllStateChange sets the check box; ChkAll_CheckedChanged reads it
        /// to stay quiet.
        /// </summary>
        private bool _settingSelectAll;

        public event PageIndexChangeEventHandler PageChanged;
        public event SelectResourceEventHandler SelectAll;
        public event EventHandler Delete;
        public event EventHandler Export;
        public event EventHandler Import;
        public event EventHandler Upload;
        public event EventHandler Synchronization;

        public ResourceMangerBottomBar(BarType type, bool designMode)
        {
            this.SuspendLayout();
            this.BackColor = Color.FromArgb(245, 245, 245);
            this.Height = 40;
            this.Dock = DockStyle.Bottom;

            _buttons = new FlowLayoutPanel();
            _buttons.Dock = DockStyle.Fill;
            _buttons.WrapContents = false;
            _buttons.Padding = new Padding(8, 6, 0, 0);

            _chkAll = new CheckBox();
            _chkAll.Text = "全选";
            _chkAll.AutoSize = true;
            _chkAll.Margin = new Padding(0, 4, 12, 0);
            _chkAll.CheckedChanged += new EventHandler(ChkAll_CheckedChanged);
            _buttons.Controls.Add(_chkAll);

            // Each lambda reads its event field at click time, so handlers added after
            // construction are still called.
            _btnDelete = AddButton("删除", (s, e) => Raise(Delete));
            _btnExport = AddButton("导出", (s, e) => Raise(Export));
            _btnImport = AddButton("导入", (s, e) => Raise(Import));
            _btnUpload = AddButton("上传", (s, e) => Raise(Upload));
            _btnSync = AddButton("同步", (s, e) => Raise(Synchronization));

            _pageControl = new PageControl(designMode);
            _pageControl.Dock = DockStyle.Right;
            _pageControl.PageChanged += new PageIndexChangeEventHandler(PageControl_PageChanged);

            // The fill panel is added before the right-docked page control, so the page control
            // takes the right edge first and the buttons fill what is left.
            this.Controls.Add(_buttons);
            this.Controls.Add(_pageControl);
            // Type is set only after every button exists, because its setter touches all of them.
            this.Type = type;
            this.ResumeLayout(false);
        }

        private Button AddButton(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.FlatStyle = FlatStyle.Flat;
            b.Margin = new Padding(0, 0, 6, 0);
            b.Click += click;
            _buttons.Controls.Add(b);
            return b;
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>底栏种类；改变时重新决定哪些按钮可见</summary>
        public BarType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                // manage covers the kinds with full file actions, and select adds the kinds that
                // only need selection. MULTIMEDIA shows the check box and Delete. BARLONG shows
                // the check box and Upload. Net and SELECT show only the check box. MAIN, Teaching
                // and PureBar leave just the page control.
                bool manage = value == BarType.BASIC || value == BarType.Local || value == BarType.ResourceManager;
                bool select = manage || value == BarType.Net || value == BarType.MULTIMEDIA || value == BarType.SELECT || value == BarType.BARLONG;
                _chkAll.Visible = select;
                _btnDelete.Visible = manage || value == BarType.MULTIMEDIA;
                _btnExport.Visible = manage;
                _btnImport.Visible = manage;
                _btnUpload.Visible = manage || value == BarType.BARLONG;
                // Sync is narrower than manage: Local gets delete, export, import and upload but
                // no sync.
                _btnSync.Visible = value == BarType.BASIC || value == BarType.ResourceManager;
            }
        }

        /// <summary>当前页(从1开始)</summary>
        public int CurrentPage
        {
            get { return _pageControl.CurrentPage; }
            set { _pageControl.CurrentPage = value; }
        }

        /// <summary>总页数</summary>
        public int Total
        {
            get { return _pageControl.Total; }
            set { _pageControl.Total = value; }
        }

        /// <summary>
        /// 只改变全选框的勾选状态，不引发 SelectAll。
        /// </summary>
        public void SelectAllStateChange(bool selected)
        {
            // try/finally resets the flag even if a CheckedChanged handler throws, so later user
            // clicks still raise SelectAll.
            _settingSelectAll = true;
            try { _chkAll.Checked = selected; }
            finally { _settingSelectAll = false; }
        }

        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingSelectAll) return;
            // Passes the new checked state, so a handler knows whether to select or clear
            // everything.
            if (SelectAll != null) SelectAll(this, new SelectResourceEventArg(_chkAll.Checked));
        }

        private void PageControl_PageChanged(object sender, PageIndexChangeEventArgs e)
        {
            // Forwards the same event args with the bar as sender, so subscribers never see the
            // inner PageControl.
            if (PageChanged != null) PageChanged(this, e);
        }
    }
}
