/*
 * Handles the blackboard form's toolbar, board-list and window events: pen and eraser modes,
 * opening, switching, renaming and deleting saved boards, launching external math tools, saving,
 * clearing, and redrawing the current page after a resize. Most handlers work on shared form
 * state: _currentpnl (the panel being drawn on), _currenModel (the selected board), _dicbordList
 * (all boards by ID), _dicbordPanelList (panels keyed by the integer in their Tag) and the global
 * _mouseHook. Pen and eraser handlers swap the panel's DrawObj.CurrentShape and dmode, and
 * uninstall and reinstall the panel hook and the mouse hook around each popup window. A resize
 * sizes the panel and repaints its background on the UI thread. It then starts a BackgroundWorker
 * whose redraw marshals every control access back through Invoke. The resize buttons are
 * re-enabled only at the end of that redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using DorlaTo.BlackBord.controls;
using DorlaTo.BlackBord.Services;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.Controls.CustomButton;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbord : Form
    {
        #region 公共方法

        /// <summary>
        /// Repaints a panel from its own shapes. It first builds a snapshot: each shape is cloned
        /// and given the source's frame size, brush type and points. The panel is then cleared and
        /// the snapshot drawn, a thumbnail is captured, and ListShape is refilled. Because the
        /// snapshot is taken before ClearNoSaveContent runs, the redraw does not depend on what
        /// clearing leaves in ListShape.
        /// </summary>
        private void ReDrawPublic(TransPanel pnl)
        {
            List<Shape> listtemp = new List<Shape>();
            foreach (Shape sh in pnl.DrawObj.ListShape)
            {
                // Points are appended one by one to the clone's own _points list instead of
                // assigning the source list to it.
                Shape shnew = sh.Clone();
                shnew.FrmHeight = sh.FrmHeight;
                shnew.FrmWidth = sh.FrmWidth;
                shnew._typebrush = sh._typebrush;
                foreach (Point po in sh._points)
                {
                    shnew._points.Add(po);
                }
                listtemp.Add(shnew);
            }
            // Clearing comes before drawing so earlier rendering is not left under the redrawn
            // strokes; a full garbage collection follows before the new drawing.
            ClearNoSaveContent(pnl);
            DisposeForMeyer();
            pnl.DrawLocalData(listtemp);
            try
            {
                // A failed thumbnail capture is only logged, and the shape list is still rebuilt
                // below.
                pnl.ThumImage = CaptureWindows.GetWindow(pnl.Handle);
                pnl.ThumByte = CaptureWindows.ImageToBytes(pnl.ThumImage);
            }
            catch (Exception e)
            {
                _logger.Info(e.Message + ":" + e.StackTrace);
            }
            // ListShape is refilled with a second set of clones, so the list the panel keeps does
            // not hold the same objects that were passed to DrawLocalData.
            pnl.DrawObj.ListShape.Clear();
            foreach (Shape sh in listtemp)
            {
                Shape shnew = sh.Clone();
                shnew.FrmHeight = sh.FrmHeight;
                shnew.FrmWidth = sh.FrmWidth;
                shnew._typebrush = sh._typebrush;
                foreach (Point po in sh._points)
                {
                    shnew._points.Add(po);
                }
                pnl.DrawObj.ListShape.Add(shnew);
            }
            // The snapshot is emptied once the panel's list has its own copies.
            listtemp.Clear();
            listtemp = null;
        }

        /// <summary>
        /// This variant of ReDrawPublic runs on the BackgroundWorker thread. It uses Invoke for the
        /// redraw, the window capture, the shape list and the button state, because those touch
        /// controls owned by the UI thread.
        /// </summary>
        private void ReDrawPublicEx(TransPanel pnl)
        {
            // The snapshot is built on the worker thread by reading ListShape directly, before any
            // call is marshalled to the UI thread.
            List<Shape> listtemp = new List<Shape>();
            foreach (Shape sh in pnl.DrawObj.ListShape)
            {
                Shape shnew = sh.Clone();
                shnew.FrmHeight = sh.FrmHeight;
                shnew.FrmWidth = sh.FrmWidth;
                shnew._typebrush = sh._typebrush;
                foreach (Point po in sh._points)
                {
                    shnew._points.Add(po);
                }
                listtemp.Add(shnew);
            }
            // Invoke blocks the worker until the UI thread has run the delegate, so clearing,
            // drawing, capturing and restoring happen strictly in this order.
            this.Invoke(new MethodInvoker(delegate()
            {
                ClearNoSaveContent(pnl);
                DisposeForMeyer();
                pnl.DrawLocalData(listtemp);
            }));
            // Control.Invoke rethrows an exception raised inside the delegate on the calling
            // thread, so this catch logs a capture that failed on the UI thread.
            try
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    pnl.ThumImage = CaptureWindows.GetWindow(pnl.Handle);
                    pnl.ThumByte = CaptureWindows.ImageToBytes(pnl.ThumImage);
                }));
            }
            catch (Exception e)
            {
                _logger.Info(e.Message + ":" + e.StackTrace);
            }
            // The panel's shape list is rebuilt on the UI thread from fresh clones of the
            // snapshot, as in ReDrawPublic.
            this.Invoke(new MethodInvoker(delegate()
            {
                pnl.DrawObj.ListShape.Clear();
                foreach (Shape sh in listtemp)
                {
                    Shape shnew = sh.Clone();
                    shnew.FrmHeight = sh.FrmHeight;
                    shnew.FrmWidth = sh.FrmWidth;
                    shnew._typebrush = sh._typebrush;
                    foreach (Point po in sh._points)
                    {
                        shnew._points.Add(po);
                    }
                    pnl.DrawObj.ListShape.Add(shnew);
                }
            }));
            listtemp.Clear();
            listtemp = null;
            // The resize buttons come back last because btnsize_Click disables them before it
            // starts the worker; until this point a second resize cannot start.
            this.Invoke(new MethodInvoker(delegate()
            {
                btnSize.Enabled = true;
                btnNormal.Enabled = true;
            }));
        }

        /// <summary>
        /// Synchronous redraw for use on the UI thread; unlike ReDrawPublic it also re-enables the
        /// two resize buttons.
        /// </summary>
        private void ReDrawPage(TransPanel pnl)
        {
            ReDrawPublic(pnl);
            btnSize.Enabled = true;
            btnNormal.Enabled = true;
        }

        /// <summary>
        /// Worker-thread redraw; ReDrawPublicEx re-enables the resize buttons itself through
        /// Invoke.
        /// </summary>
        private void ReDrawPageEx(TransPanel pnl)
        {
            ReDrawPublicEx(pnl);
        }

        /// <summary>
        /// Forces a full collection; the redraw methods call it right after clearing a panel and
        /// before drawing the copied shapes.
        /// </summary>
        private void DisposeForMeyer()
        {
            //内存回收
            GC.Collect();
        }

        /// <summary>
        /// Adds one entry for the key at the last position of _dicbordList.Keys to the top of the
        /// open list window. Nothing happens when no list window exists.
        /// </summary>
        private void AddTempPageToList()
        {
            if (_frmBordList != null)
            {
                int width = 244;
                // Item width depends on the board count: 244 px for up to four boards, 224 px from
                // five on (5 boards gives 224).
                if (_dicbordList.Count > 4)
                {
                    width = 224;
                }

                UcbordListItem item = new UcbordListItem(_dicbordList.Keys.ElementAt(_dicbordList.Keys.Count - 1), _dicbordList[_dicbordList.Keys.ElementAt(_dicbordList.Keys.Count - 1)].name);
                item.Size = new Size(width, 40);
                item.Location = new Point(0, 0);
                item.selectedevent += new EventHandler<EventArgs>(item_selectedevent);
                item.Editevent += new EventHandler<EventArgs>(item_Editevent);
                item.Deleteevent += new EventHandler<EventArgs>(item_Deleteevent);
                // Every existing item moves down by one item height of 40 px to free Y = 0 for the
                // new one; an item at Y = 80 moves to 120.
                foreach (var cl in _frmBordList.pnlcontet.Controls)
                {
                    Control con = (Control)cl;
                    con.Location = new Point(con.Location.X, con.Location.Y + 40);
                }
                _frmBordList.pnlcontet.Controls.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the whole list window from _dicbordList. Keys are visited from the last
        /// position to the first, so the last board sits at the top: with keys k0, k1, k2, k2 lands
        /// at Y = 0, k1 at 40 and k0 at 80. Each item copies its model's ID, name and selection
        /// flag, and all three item events are wired to this form.
        /// </summary>
        private void CreateBanShuList()
        {
            _frmBordList.pnlcontet.Controls.Clear();
            int width = 244;
            if (_dicbordList.Count > 4)
            {
                width = 224;
            }
            int X = 0;
            int Y = 0;
            for (int i = _dicbordList.Count - 1; i >= 0; i--)
            {
                UcbordListItem item = new UcbordListItem(_dicbordList[_dicbordList.Keys.ElementAt(i)].ID, _dicbordList[_dicbordList.Keys.ElementAt(i)].name);
                item.Size = new Size(width, 40);
                item.Location = new Point(X, Y);
                item.IsSelect = _dicbordList[_dicbordList.Keys.ElementAt(i)].IsSelect;
                item.selectedevent += new EventHandler<EventArgs>(item_selectedevent);
                item.Editevent += new EventHandler<EventArgs>(item_Editevent);
                item.Deleteevent += new EventHandler<EventArgs>(item_Deleteevent);
                if (_frmBordList != null)
                {
                    _frmBordList.pnlcontet.Controls.Add(item);
                }
                Y = Y + 40;
            }
        }

        /// <summary>
        /// Deletes a board after confirmation. Deactivate is detached while the modal dialog is
        /// shown, because showing it takes activation away from the list window; it is reattached
        /// at the end whatever the answer. The handlers find the model through the item's Tag used
        /// as a key into _dicbordList.
        /// </summary>
        void item_Deleteevent(object sender, EventArgs e)
        {
            _frmBordList.Deactivate -= new EventHandler(_frmBordList_Deactivate);
            UcbordListItem item = (UcbordListItem)sender;
            Form fm = new MessageBoxForBb(1, "确定删除该板书文件?");
            fm.TopMost = true;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // In-memory state changes only if the service reports that the deletion succeeded.
                if (BlackDataService.Instance.DelteBlackpage(_dicbordList[item.Tag.ToString()]))
                {
                    // Deleting the selected board first clears the selection flags, then creates a
                    // new page and restarts the board timer if NewPage(true) succeeds.
                    if (_dicbordList[item.Tag.ToString()].IsSelect)
                    {
                        if (_frmBordList != null)
                        {
                            _frmBordList.SetItemstatu();
                        }
                        _currenModel.IsSelect = false;
                        if (NewPage(true))
                        {
                            SetPageBord(_mainpnl.Height);
                            isNext = true;
                            _MyTimerBlackbord.Enabled = true;
                        }
                    }
                    // The model is removed and the list is rebuilt whether or not the deleted
                    // board was the selected one, and the page index goes back to 0.
                    _dicbordList.Remove(item.Tag.ToString());
                    CreateBanShuList();
                    _currentPageIndex = 0;
                }
            }
            _frmBordList.Deactivate += new EventHandler(_frmBordList_Deactivate);
        }

        /// <summary>
        /// Renames a board. The dialog of kind 0 is opened with the current name, and the new name
        /// comes back in the dialog's Tag. The service is updated first, then the model and the
        /// list. The title is rebuilt from _currenModel, not from the renamed item: with page index
        /// 1 of 5 pages it reads "name (2/5)".
        /// </summary>
        void item_Editevent(object sender, EventArgs e)
        {
            _frmBordList.Deactivate -= new EventHandler(_frmBordList_Deactivate);
            UcbordListItem item = (UcbordListItem)sender;
            Form fm = new MessageBoxForBb(0, _dicbordList[item.Tag.ToString()].name);
            fm.TopMost = true;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                if (BlackDataService.Instance.ChangeBlackPageName(_dicbordList[item.Tag.ToString()], fm.Tag.ToString()))
                {
                    _dicbordList[item.Tag.ToString()].name = fm.Tag.ToString();
                    CreateBanShuList();
                    lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + _dicbordPageList.Count + ")";
                }
            }
            _frmBordList.Deactivate += new EventHandler(_frmBordList_Deactivate);
        }

        /// <summary>
        /// Switches to the clicked board. _IsOldDataOpen is set even when the current board is
        /// clicked again. The switch itself happens only for a different ID and when
        /// IsChangeForSave(false) returns true.
        /// </summary>
        void item_selectedevent(object sender, EventArgs e)
        {
            _IsOldDataOpen = true;
            UcbordListItem item = (UcbordListItem)sender;
            //切换
            if (_currenModel.ID != item.Tag.ToString())
            {
                _frmBordList.Deactivate -= new EventHandler(_frmBordList_Deactivate);
                if (IsChangeForSave(false))
                {
                    if (_frmBordList != null)
                    {
                        _frmBordList.SetItemstatu();
                    }
                    // The old model is deselected and the current panel's unsaved content is
                    // cleared before _currenModel is replaced. This way the clearing acts on the
                    // outgoing board.
                    _currenModel.IsSelect = false;
                    item.IsSelect = true;
                    ClearNoSaveContent(_currentpnl);
                    _currenModel = _dicbordList[item.Tag.ToString()];
                    _currenModel.IsSelect = true;
                    CreateChangepPanl();
                    SetPageBord(_mainpnl.Height);
                    // Counters are recomputed from the new board: pages holding 3 and 4 shapes
                    // give _currentCountPgae = 2 and _currentCountShape = 7.
                    _currentCountShape = 0;
                    _currentCountPgae = _currenModel.Dicpagelist.Count;
                    foreach (int iObj in _currenModel.Dicpagelist.Keys)
                    {
                        _currentCountShape += _currenModel.Dicpagelist[iObj].Count;
                    }
                    isNext = true;
                    _MyTimerBlackbord.Enabled = true;
                    _frmBordList.Deactivate += new EventHandler(_frmBordList_Deactivate);
                    _currentPageIndex = 0;
                }
            }
        }

        /// <summary>
        /// Opens the board package named by BlackDataService.ReadZipFilepath. Nothing happens when
        /// its file name without extension equals the current board's ID, or when
        /// IsChangeForSave(false) returns false.
        /// </summary>
        private void OpenFileByZhengJing()
        {
            string newName = Path.GetFileNameWithoutExtension(BlackDataService.ReadZipFilepath);
            if (_currenModel.ID != newName)
            {
                if (IsChangeForSave(false))
                {
                    _currenModel.IsSelect = false;
                    ClearNoSaveContent(_currentpnl);
                    // The board dictionary is emptied and reloaded by GetBlackDataEx.
                    _dicbordList.Clear();
                    _logger.Info("开始打开数据");
                    _logger.Info(BlackDataService.ReadZipFilepath);
                    GetBlackDataEx();
                    // _currenModel ends as the last value enumerated from the reloaded dictionary.
                    // If nothing was loaded it stays the previous model, which is then marked
                    // selected again.
                    foreach (BlackBordModel info in _dicbordList.Values)
                    {
                        _currenModel = info;
                    }
                    _currenModel.IsSelect = true;

                    CreateChangepPanl();
                    SetPageBord(_mainpnl.Height);
                    _currentCountShape = 0;
                    _currentCountPgae = _currenModel.Dicpagelist.Count;
                    foreach (int iObj in _currenModel.Dicpagelist.Keys)
                    {
                        _currentCountShape += _currenModel.Dicpagelist[iObj].Count;
                    }
                    isNext = true;
                    _MyTimerBlackbord.Enabled = true;
                    _currentPageIndex = 0;
                }
            }
        }

        /// <summary>
        /// Starts a file through Process.Start; any exception, such as a missing file, is swallowed
        /// without logging.
        /// </summary>
        private void SartApp(string filename)
        {
            try
            {
                Process.Start(filename);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region  工具事件

        /// <summary>
        /// Folder "tool" under appRoot; the math tools live in its mathtool subfolder.
        /// </summary>
        private string GetToolDir
        {
            get
            {
                return Path.Combine(appRoot, "tool");
            }
        }
        /// <summary>
        /// Each math-tool handler first returns the board to the first pen, leaving eraser mode. It
        /// then launches the executable named by its field from tool\mathtool.
        /// </summary>
        void _frmTool_LiangJiaoQiEvent(object sender, EventArgs e)
        {
            _frmTool_PenEvent(null, null);
            string filename = Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", LiangJiaoQi));
            SartApp(filename);
        }

        void _frmTool_SanJiaoBanEvent(object sender, EventArgs e)
        {
            _frmTool_PenEvent(null, null);
            string filename = Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", SanJiaoBan));
            SartApp(filename);
        }

        void _frmTool_RuleEvent(object sender, EventArgs e)
        {
            _frmTool_PenEvent(null, null);
            string filename = Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", ZhiChi));
            SartApp(filename);
        }

        /// <summary>
        /// Runs after a stroke ends. The panel's thumbnail is recaptured, and the panel is
        /// registered again under the integer parsed from its Tag. Remove comes before Add because
        /// Dictionary.Add throws for an existing key. A Tag that does not parse as an integer makes
        /// Convert.ToInt32 throw here.
        /// </summary>
        void pnl_EndDrawEvent(object sender, EventArgs e)
        {
            TransPanel pnl = (TransPanel)sender;

            try
            {
                pnl.ThumImage = CaptureWindows.GetWindow(pnl.Handle);
                pnl.ThumByte = CaptureWindows.ImageToBytes(pnl.ThumImage);
            }
            catch (Exception ex)
            {
                _logger.Info(ex.Message + ":" + ex.StackTrace);
            }

            _dicbordPanelList.Remove(Convert.ToInt32(pnl.Tag.ToString()));
            _dicbordPanelList.Add(Convert.ToInt32(pnl.Tag.ToString()), pnl);
            if (_thumFrm != null)
            {
                // The thumbnail window, if open, refreshes only the entry for this panel's index.
                _thumFrm.RefreshImage(Convert.ToInt32(pnl.Tag.ToString()));
            }
        }

        #endregion
        /// <summary>
        /// Initialises images, startup state and tools in that order, then enables the toolbar
        /// timer. It logs the time elapsed since ts1 as minutes, seconds and milliseconds
        /// components; 75.3 s is logged as 1, 15 and 300.
        /// </summary>
        private void FrmBlackbord_Load(object sender, EventArgs e)
        {
            InitImage();
            StarMethod();
            setToolMethod();
            _MyLoadToolBar.Enabled = true;
            try
            {
                TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);
                _logger.Info("打开黑板花费时间：" + string.Format("{0}分:{1}秒:{2}毫秒", ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));
            }
            catch (Exception ex)
            {
                _logger.Debug(ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The tool window is made visible again whenever the form is activated.
        /// </summary>
        void _frmTool_Activated(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = true;
            }
        }

        /// <summary>
        /// Opens the eraser-size window. An open pen settings window is closed first, with its
        /// handlers detached and the pen colour reapplied. An earlier brush window is closed too,
        /// and the panel goes back to pen mode. The mouse hook is uninstalled before the new window
        /// is created and installed again once it is shown.
        /// </summary>
        void _frmTool_BancaEvent(object sender, EventArgs e)
        {
            if (_frmpenset != null)
            {
                _frmpenset.SaveCompletedEvent -= new EventHandler<EventArgs>(_frmpenset_SaveCompletedEvent);
                _frmpenset.SelectPenEvent -= new EventHandler<EventArgs>(_frmpenset_SelectPenEvent);
                _frmpenset.Close();
                _frmpenset = null;
                _mouseHook.UnInstallHook();
                SetPenColor();
            }
            if (_frmbrush != null)
            {
                _frmbrush.Close();
                _frmbrush = null;
            }
            SetPenStatu();
            _mouseHook.UnInstallHook();
            _frmbrush = new FrmBrush(_typebrush);
            _frmbrush.OwnerControl = this;
            _frmbrush.OwnerBtnclick = pnlbottommiddle;
            _frmbrush.SelectBrushEvent += new EventHandler<EventArgs>(_frmbrush_SelectBrushEvent);
            _frmbrush.TopMost = true;
            _frmbrush.Show();
            _mouseHook.InstallHook();
        }

        /// <summary>
        /// Repaints the main panel each tick; Setbancha creates this timer with a 1000 ms interval
        /// and SetPenStatu detaches and drops it.
        /// </summary>
        void _myBanRefresh_Tick(object sender, EventArgs e)
        {
            _mainpnl.Refresh();
        }

        /// <summary>
        /// Opens the board list window. Board data is loaded only when at most one board is in
        /// memory. A new list window is created on each call, and its Deactivate and NewPageEvent
        /// handlers are attached before CreateBanShuList fills it.
        /// </summary>
        void _frmTool_ListEvent(object sender, EventArgs e)
        {
            _frmTool_PenEvent(null, null);
            _IsClose = true;
            if (_dicbordList.Count == 0 || _dicbordList.Count == 1)
            {
                GetBlackData();
            }
            pnlThum.Visible = false;
            _frmBordList = new FrmBordList();
            _frmBordList.OwnerControl = this;
            _frmBordList.OwnerBtnclick = pnlbottommiddle;
            _frmBordList.Deactivate += new EventHandler(_frmBordList_Deactivate);
            _frmBordList.NewPageEvent += new EventHandler<EventArgs>(_frmBordList_NewPageEvent);
            _frmBordList.TopMost = true;
            CreateBanShuList();
            _frmBordList.Show();
        }

        /// <summary>
        /// Selects the first pen (type 0). Other handlers call it with null arguments to leave
        /// eraser or tool modes before doing their own work.
        /// </summary>
        void _frmTool_PenEvent(object sender, EventArgs e)
        {
            _typepen = 0;
            btnpenNew.Selected = false;
            btnpen.Selected = true;
            SetPenStatu();
        }

        /// <summary>
        /// Opens the pen settings window for the pen whose type is in the clicked button's Tag.
        /// SetPenStatu treats 0 as the first pen and any other value as the second. An open brush
        /// window is closed first, and eraser mode is applied only if no eraser size had been
        /// chosen.
        /// </summary>
        private void btnPenset_Click(object sender, EventArgs e)
        {
            if (_frmbrush != null)
            {
                _frmbrush.SelectBrushEvent += new EventHandler<EventArgs>(_frmbrush_SelectBrushEvent);
                _frmbrush.Close();
                _frmbrush = null;
                _mouseHook.UnInstallHook();
                if(!_isSelectBancha)
                 Setbancha();
            }

            _IsOpenSet = true;
            if (_frmpenset != null)
            {
                _frmpenset.Close();
                _frmpenset = null;
            }
            _typepen = Convert.ToInt32(((PictureButtonEx)sender).Tag);
            SetPenStatu();
            _mouseHook.UnInstallHook();
            // The settings window receives both pens' colours and widths, not only those of the
            // selected pen.
            _frmpenset = new FrmPenSet(_typepen, _CurrentColor, _CurrentColorNew, _penwidth, _penwidthNew);
            _frmpenset.OwnerControl = this;
            _frmpenset.OwnerBtnclick = pnlbottommiddle;
            _frmpenset.SaveCompletedEvent += new EventHandler<EventArgs>(_frmpenset_SaveCompletedEvent);
            _frmpenset.SelectPenEvent += new EventHandler<EventArgs>(_frmpenset_SelectPenEvent);
            _frmpenset.TopMost = true;
            _frmpenset.Show();
            _mouseHook.InstallHook();
        }

        /// <summary>
        /// Selects the second pen (type 1) and applies its width and colour through SetPenStatu.
        /// </summary>
        private void btnpenNew_Click(object sender, EventArgs e)
        {
            _typepen = 1;
            btnpen.Selected = false;
            btnpenNew.Selected = true;
            SetPenStatu();
        }

        /// <summary>
        /// Any pen selection cancels eraser mode. It takes the eraser window away, stops the eraser
        /// refresh timer and gives the panel a fresh Shape0 with a new 32-character ID without hyphens.
        /// </summary>
        private void SetPenStatu()
        {
            _isSelectBancha = false;
            // The panel's own hook is removed before the new shape is set up; only Setbancha
            // installs it again.
            _currentpnl.UNInstallHook();
            if (_typepen == 0)
            {
                btnpenNew.Selected = false;
                btnpen.Selected = true;
            }
            else
            {
                btnpenNew.Selected = true;
                btnpen.Selected = false;
            }
            if (_myBanRefresh != null)
            {
                _myBanRefresh.Tick -= _myBanRefresh_Tick;
                _myBanRefresh.Enabled = false;
                _myBanRefresh = null;
            }
            btnbanca.Selected = false;
            // A new Shape0 is created so the next stroke starts as a separate shape instead of
            // continuing the previous one or an eraser shape.
            _currentpnl.DrawObj.CurrentShape = new Shape0();
            _currentpnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            _currentpnl.DrawObj.CurrentShape.IsEraser = false;
            // Width and colour come from the selected pen: _penwidth and _CurrentColor for type 0,
            // _penwidthNew and _CurrentColorNew otherwise.
            if (_typepen == 0)
            {
                _currentpnl.DrawObj.CurrentShape.Width = _penwidth;
                setPenColorUse(_CurrentColor, _currentpnl);
            }
            else
            {
                _currentpnl.DrawObj.CurrentShape.Width = _penwidthNew;
                setPenColorUse(_CurrentColorNew, _currentpnl);
            }

            _currentpnl.DrawObj.dmode = dModes.Brush;
        }

        /// <summary>
        /// Maps a colour name to a stroke colour, with "white" drawn as LightGray. Any other name
        /// leaves the colour that the new Shape0 already had.
        /// </summary>
        private void setPenColorUse(string color, TransPanel pnl)
        {
            if (color == "white")
            {
                pnl.DrawObj.CurrentShape.Color = Color.LightGray;
            }
            else if (color == "red")
            {
                pnl.DrawObj.CurrentShape.Color = Color.FromArgb(255, 85, 85);
            }
            else if (color == "yellow")
            {
                pnl.DrawObj.CurrentShape.Color = Color.FromArgb(255, 253, 85);
            }
            else if (color == "blue")
            {
                pnl.DrawObj.CurrentShape.Color = Color.FromArgb(85, 253, 255);
            }
        }
        /// <summary>
        /// Saves the current board after returning to the first pen and running ShapeStatue. A
        /// board already saved is written at once. Otherwise a naming dialog of kind 3 opens with a
        /// default name, and the chosen name, returned in the dialog's Tag, is stored on the model
        /// before saving.
        /// </summary>
        void _frmTool_SaveEvent(object sender, EventArgs e)
        {
            //保存
            _frmTool_PenEvent(null, null);
            ShapeStatue();
            if (_currenModel.IsSave)
            {
                SaveBb();
            }
            else
            {
                Form fm = new MessageBoxForBb(3, "新建板书一");
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    if (_dicbordList.Count != 0)
                    {
                        int count = _dicbordList.Keys.Count;
                        string name = _dicbordList.Keys.ElementAt(count - 1);
                        int index = _dicbordList[name].Index;
                    }
                    _currenModel.name = fm.Tag.ToString();
                    SaveBb();
                }
            }
        }

        /// <summary>
        /// Clears the current page. Shapes, the current shape and child controls are removed, and
        /// the form's background is painted into the panel. The source rectangle is the slice of
        /// BackgroundImage under the panel: a panel at (0, 60) sized 800×500 takes the image region
        /// from (0, 60) to (800, 560). Any exception in the whole sequence is swallowed.
        /// </summary>
        void _frmTool_ClearEvent(object sender, EventArgs e)
        {
            try
            {
                _currentpnl.DrawObj.ListShape.Clear();
                _currentpnl.DrawObj.CurrentShape.Clear();
                _currentpnl.Controls.Clear();
                _currentpnl.DrawObj.Refresh(null);
                Graphics g = _currentpnl.CreateGraphics();
                g.DrawImage(this.BackgroundImage, new RectangleF(0, 0, _currentpnl.Width, _currentpnl.Height), new RectangleF(_currentpnl.Location.X, _currentpnl.Location.Y, _currentpnl.Width, _currentpnl.Height), GraphicsUnit.Pixel);
                _currentpnl.Refresh();
                this.Refresh();
                g.Dispose();
                try
                {
                    _currentpnl.ThumImage = CaptureWindows.GetWindow(_currentpnl.Handle);
                    _currentpnl.ThumByte = CaptureWindows.ImageToBytes(_currentpnl.ThumImage);
                }
                catch (Exception ex)
                {
                    _logger.Info(ex.Message + ":" + ex.StackTrace);
                }
                // The cleared panel is registered again under its Tag index, the board is marked
                // changed so a save is needed, and the shape count goes to 0.
                _dicbordPanelList.Remove(Convert.ToInt32(_currentpnl.Tag.ToString()));
                _dicbordPanelList.Add(Convert.ToInt32(_currentpnl.Tag.ToString()), _currentpnl);
                _currenModel.IsChange = true;
                if (_thumFrm != null)
                {
                    _thumFrm.RefreshImage(Convert.ToInt32(_currentpnl.Tag.ToString()));
                }
                _currentCountShape = 0;
            }
            catch (Exception)
            {
            }
        }

        #region private
        /// <summary>
        /// A save message goes to the main program only when a new file name exists and no package
        /// was opened from disk. A failure there is logged, and cleanup still runs: tool processes
        /// are killed, images freed and events unregistered.
        /// </summary>
        private void FrmBlackbord_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (BlackDataService.NewFileName != null && BlackDataService.ReadZipFilepath == null)
                {
                    _logger.Info("给主程序发送消息");
                    SendMessageSave();
                }
            }
            catch (Exception ex)
            {
                _logger.Info(ex.Message + " " + ex.StackTrace);
            }
            CloseExe();

            clearImage();
            if (bimag != null)
            {
                bimag.Dispose();
                bimag = null;
            }
            if (simag != null)
            {
                simag.Dispose();
                simag = null;
            }
            UnRegisterEvent();
        }

        /// <summary>
        /// The state before minimising is remembered in _FrmState.
        /// </summary>
        private void pbtnmin_Click(object sender, EventArgs e)
        {
            _FrmState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Repaints the panel background from the matching slice of the form's background image
        /// without touching the shape list; any error is ignored.
        /// </summary>
        private void SizeChangeClearBG()
        {
            try
            {
                _currentpnl.DrawObj.Refresh(null);
                Graphics g = _currentpnl.CreateGraphics();
                g.DrawImage(this.BackgroundImage, new RectangleF(0, 0, _currentpnl.Width, _currentpnl.Height), new RectangleF(_currentpnl.Location.X, _currentpnl.Location.Y, _currentpnl.Width, _currentpnl.Height), GraphicsUnit.Pixel);
                _currentpnl.Refresh();
                this.Refresh();
                g.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Toggles between maximised and normal. The window region is reset to null and rebuilt by
        /// SetWindowRegion, and pictureButtonEx6 moves to Y = 190 when maximised or 210 when
        /// normal.
        /// </summary>
        private void btnsize_Click(object sender, EventArgs e)
        {
            pnlThum.Visible = false;
            IsSizeChange = true;
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.btnNormal.Visible = true;
                this.btnNormal.Visible = false;
                this.Region = null;
                SetWindowRegion();
                pictureButtonEx6.Location = new Point(200, 190);
            }
            else
            {
                this.btnNormal.Visible = false;
                this.btnNormal.Visible = true;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.Region = null;
                SetWindowRegion();
                pictureButtonEx6.Location = new Point(200, 210);
            }
            // Both resize buttons stay disabled until ReDrawPublicEx re-enables them at the end of
            // the background redraw.
            btnSize.Enabled = false;
            btnNormal.Enabled = false;
            _thisHeigth = _mainpnl.Height;
            _thiswidth = _mainpnl.Width;
            if (_currentpnl != null)
            {
                // The panel is sized to the main panel and its background repainted on the UI
                // thread before the worker starts redrawing the shapes.
                _currentpnl.Size = new Size(_mainpnl.Width, _mainpnl.Height);
                SizeChangeClearBG();
                Bw = new BackgroundWorker();
                Bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
                Bw.RunWorkerAsync();
            }

            _FrmState = this.WindowState;

        }

        /// <summary>
        /// Runs on the worker thread. It pauses 50 ms, during which the UI thread is free because
        /// RunWorkerAsync returned at once, and then redraws through Invoke. Afterwards it detaches
        /// itself and drops the worker reference.
        /// </summary>
        void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(50);
            ReDrawPageEx(_currentpnl);
            Bw.DoWork -= new DoWorkEventHandler(Bw_DoWork);
            Bw = null;
        }

        /// <summary>
        /// The tool window is realigned and the main panel size is recorded on every size change.
        /// </summary>
        private void FrmBlackbord_SizeChanged(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.adjust();
            }
            _thisHeigth = _mainpnl.Height;
            _thiswidth = _mainpnl.Width;
        }

        /// <summary>
        /// Marks the form as closing and restores the default cursor before closing, which raises
        /// FrmBlackbord_FormClosed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _IsClose = true;
            _currentpnl.Cursor = Cursors.Default;
            Close();
        }

        /// <summary>
        /// Kills every running process under each of the three names. An exception thrown by Kill
        /// is not caught here.
        /// </summary>
        private void CloseExe()
        {
            foreach (Process pro in Process.GetProcessesByName("量角器"))
            {
                pro.Kill();
            }
            foreach (Process pro in Process.GetProcessesByName("三角板"))
            {
                pro.Kill();
            }
            foreach (Process pro in Process.GetProcessesByName("直尺"))
            {
                pro.Kill();
            }
        }
        /// <summary>
        /// Dragging the form: the first mouse move after a left press releases mouse capture and
        /// sends a system command to the form's own handle. The flag is cleared so this happens
        /// once per press.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDown)
            {
                DorlaTo.Common.Controls.FrmBaseBigMsgDlg.ReleaseCapture();
                DorlaTo.Common.Controls.FrmBaseBigMsgDlg.SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
                isMouseDown = false;
            }
        }

        /// <summary>
        /// A press on a maximised form never arms the drag flag, so a maximised window cannot be
        /// dragged from its body.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                return;
            }


            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        #endregion
        /// <summary>
        /// Starts a new board from the list window. The list window is closed and its handlers
        /// detached first. A new page is then created with NewPage(false), and the board timer
        /// starts, only if IsChangeForSave(false) allows leaving the current board.
        /// </summary>
        void _frmBordList_NewPageEvent(object sender, EventArgs e)
        {
            if (_frmBordList != null)
            {
                _frmBordList.Deactivate -= new EventHandler(_frmBordList_Deactivate);
                _frmBordList.NewPageEvent -= new EventHandler<EventArgs>(_frmBordList_NewPageEvent);
                _frmBordList.Close();
                _frmBordList = null;
            }
            if (IsChangeForSave(false))
            {
                if (_frmBordList != null)
                {
                    _frmBordList.SetItemstatu();
                }
                _currenModel.IsSelect = false;
                if (NewPage(false))
                {
                    SetPageBord(_mainpnl.Height);
                    isNext = true;
                    _MyTimerBlackbord.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Closes the brush window when it loses activation, detaching both handlers before Close.
        /// </summary>
        private void _frmbrush_Deactivate(object sender, EventArgs e)
        {
            this._frmbrush.Deactivate -= _frmbrush_Deactivate;
            this._frmbrush.SelectBrushEvent -= _frmbrush_SelectBrushEvent;
            this._frmbrush.Close();
            _frmbrush = null;
        }

        /// <summary>
        /// Applies the eraser size chosen in the brush window, read from its Tag. Eraser mode is
        /// set and marked selected, then the window is closed and the mouse hook uninstalled.
        /// </summary>
        void _frmbrush_SelectBrushEvent(object sender, EventArgs e)
        {
            FrmBrush bush = (FrmBrush)sender;
            _typebrush = bush.Tag.ToString();
            Setbancha();
            _isSelectBancha = true;
            _frmbrush.SelectBrushEvent += new EventHandler<EventArgs>(_frmbrush_SelectBrushEvent);
            _frmbrush.Close();
            _frmbrush = null;
            _mouseHook.UnInstallHook();
        }

        /// <summary>
        /// Puts the panel into eraser mode. A repaint timer with a 1000 ms interval is created and
        /// its Tick attached. The eraser cursor window for the chosen size replaces the old one,
        /// which is closed first.
        /// </summary>
        private void Setbancha()
        {
            _currentpnl.UNInstallHook();
            _myBanRefresh = new System.Windows.Forms.Timer();
            _myBanRefresh.Interval = 1000;
            _myBanRefresh.Tick += new System.EventHandler(_myBanRefresh_Tick);
            btnpen.Selected = false;
            btnpenNew.Selected = false;
            btnbanca.Selected = true;
            if (_currentpnl._cursorFrm != null)
            {
                _currentpnl._cursorFrm.Close();
            }
            switch (_typebrush)
            {
                case "small":
                    {
                        _currentpnl._cursorFrm = new CursorFrmSmall();
                        break;
                    }
                case "middle":
                    {
                        _currentpnl._cursorFrm = new CursorFrmMiddle();
                        break;
                    }
                case "big":
                    {
                        _currentpnl._cursorFrm = new CursorFrm();
                        break;
                    }
            }
            // The eraser is a new Shape0 marked IsEraser, with a fixed width of 55 and a fixed
            // colour, and it carries the brush size. The panel hook is installed only after dmode
            // is set to Eraser.
            _currentpnl.DrawObj.CurrentShape = new Shape0();
            _currentpnl._typebrush = _typebrush;
            _currentpnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            _currentpnl.DrawObj.CurrentShape.IsEraser = true;
            _currentpnl.DrawObj.CurrentShape._typebrush = _typebrush;
            _currentpnl.DrawObj.CurrentShape.Width = 55;
            _currentpnl.DrawObj.CurrentShape.Color = Color.FromArgb(58, 114, 93);
            _currentpnl.DrawObj.dmode = dModes.Eraser;
            _currentpnl.InstallHook();
        }
    }
}
