/*
 * Page turns are driven by _MyTimerBlackbord. A turn puts the target page, existing or new, just
 * below or just above the board and places a 15-pixel bar between them. Each tick then moves the
 * current page, the bar and the incoming page by buchang, and EndPageTurn makes the incoming page
 * current once the current page has moved one board height. The page buttons are disabled for a
 * turn, and the click handlers return while the timer runs. Page keys stay contiguous from 0:
 * DeletePage shifts every later key down in all five page dictionaries together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using DorlaTo.BlackBord.Services;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.BlackBord
{
    /// <summary>
    /// The rest of the board window: its event wiring, the page turn, the page commands of the
    /// thumbnail strip and the message that hands a saved file back to the program that started it.
    /// </summary>
    public partial class FrmBlackbord : Form
    {
        #region 事件注册
        /// <summary>
        /// Each handler is added with +=, so a second call would make every event run its handler
        /// twice.
        /// </summary>
        private void RegisterEvent()
        {
            this.FormClosing += new FormClosingEventHandler(this.FrmBlackbord_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmBlackbord_FormClosed);
            this.Load += new EventHandler(this.FrmBlackbord_Load);
            this.LocationChanged += new EventHandler(this.FrmBlackbord_LocationChanged);
            this.SizeChanged += new EventHandler(this.FrmBlackbord_SizeChanged);
            this.Deactivate += new EventHandler(this.FrmBlackbord_Deactivate);
            this.Activated += new EventHandler(this.FrmBlackbord_Activated);
            this._MyTimerBlackbord.Tick += new EventHandler(this._MyTimerBlackbord_Tick);
            this._MyLoadToolBar.Tick += new EventHandler(this._MyLoadToolBar_Tick);
            this.pboxTopmiddle.MouseDown += new MouseEventHandler(this.pboxTopmiddle_MouseDown);
            this.pboxTopmiddle.MouseEnter += new EventHandler(this.pboxTopmiddle_MouseEnter);
            // The title label shares the top bar's MouseDown handler, so pressing on the title
            // text acts like pressing the bar.
            this.lblbordTile.MouseDown += new MouseEventHandler(this.pboxTopmiddle_MouseDown);
            this.pbtnmin.Click += new EventHandler(this.pbtnmin_Click);
            this.btnSize.Click += new EventHandler(this.btnsize_Click);
            this.btnNormal.Click += new EventHandler(this.btnsize_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnpen.Click += new EventHandler(this._frmTool_PenEvent);
            this.btnpenNew.Click += new EventHandler(this.btnpenNew_Click);
            this.btnSet1.Click += new EventHandler(this.btnPenset_Click);
            this.btnset2.Click += new EventHandler(this.btnPenset_Click);
            this.btnbanca.Click += new EventHandler(this._frmTool_BancaEvent);
            this.btnClear.Click += new EventHandler(this._frmTool_ClearEvent);
            this.btnSave.Click += new EventHandler(this._frmTool_SaveEvent);
            this.btnList.Click += new EventHandler(this._frmTool_ListEvent);
            this.btnThum.Click += new EventHandler(this.btnThum_Click);
            this.btnrule.Click += new EventHandler(this._frmTool_RuleEvent);
            this.btnsanjiao.Click += new EventHandler(this._frmTool_SanJiaoBanEvent);
            this.btnliangjiaoqi.Click += new EventHandler(this._frmTool_LiangJiaoQiEvent);
            // Three controls turn to the next page and three to the previous one; all of them go
            // through the busy check in their handler.
            this.btnnext.Click += new EventHandler(this.pictureButtonEx6_Click);
            this.btnnextLeft.Click += new EventHandler(this.pictureButtonEx6_Click);
            this.pictureButtonEx6.Click += new EventHandler(this.pictureButtonEx6_Click);
            this.btnPro.Click += new EventHandler(this.pictureButtonEx5_Click);
            this.btnProLeft.Click += new EventHandler(this.pictureButtonEx5_Click);
            this.pictureButtonEx5.Click += new EventHandler(this.pictureButtonEx5_Click);
            CreateMouseHook();
        }

        /// <summary>
        /// Removes the window, timer and title-bar handlers only; the button Click handlers and
        /// pboxTopmiddle's MouseEnter stay attached.
        /// </summary>
        private void UnRegisterEvent()
        {
            this.FormClosing -= new FormClosingEventHandler(this.FrmBlackbord_FormClosing);
            this.FormClosed -= new FormClosedEventHandler(this.FrmBlackbord_FormClosed);
            this.Load -= new EventHandler(this.FrmBlackbord_Load);
            this.LocationChanged -= new EventHandler(this.FrmBlackbord_LocationChanged);
            this.SizeChanged -= new EventHandler(this.FrmBlackbord_SizeChanged);
            this.Deactivate -= new EventHandler(this.FrmBlackbord_Deactivate);
            this.Activated -= new EventHandler(this.FrmBlackbord_Activated);
            this._MyTimerBlackbord.Tick -= new EventHandler(this._MyTimerBlackbord_Tick);
            this._MyLoadToolBar.Tick -= new EventHandler(this._MyLoadToolBar_Tick);
            this.pboxTopmiddle.MouseDown -= new MouseEventHandler(this.pboxTopmiddle_MouseDown);
            this.lblbordTile.MouseDown -= new MouseEventHandler(this.pboxTopmiddle_MouseDown);
            // _mouseHook is null when no hook was made; UnInstallHook stops its polling timer.
            if (_mouseHook != null)
            {
                _mouseHook.UnInstallHook();
            }
        }
        #endregion

        /// <summary>
        /// 设置边框切角
        /// </summary>
        public void SetWindowRegion()
        {
            // The region is built from the size at the time of the call, so a later resize needs
            // another call.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath FormPath = GetRoundedRectPath(rect, 46);
            this.Region = new Region(FormPath);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the side of the arc's bounding square, so 46 gives
            // corners of radius 23.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // The arcs go clockwise from the top-left corner, each sweeping 90 degrees;
            // GraphicsPath joins consecutive arcs with straight lines, and those lines form the
            // edges.
            path.AddArc(arcRect, 180, 90);
            // Moving one coordinate of the same square at a time walks it to each corner: for an
            // 800x600 rectangle and 46, the squares start at (0,0), (754,0), (754,554) and
            // (0,554).
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            // CloseFigure draws the left edge back to the first arc.
            path.CloseFigure();
            return path;
        }

        #region 翻页动画
        /// <summary>
        /// One step of the page turn: the current page, the bar and the incoming page (_temppanle)
        /// move up (next) or down (previous) by buchang until the current page has travelled one
        /// board height; then the incoming page sits at (0,0) and becomes the current page.
        /// </summary>
        private void _MyTimerBlackbord_Tick(object sender, EventArgs e)
        {
            // A forward turn moves all three pieces up and a backward turn moves them down; the
            // start offsets come from SetPageBord.
            if (isNext)
            {
                y -= buchang;
                bordy -= buchang;
                tempy -= buchang;
            }
            else
            {
                y += buchang;
                bordy += buchang;
                tempy += buchang;
            }
            // x, bordx and tempx stay 0 throughout, so only vertical positions change.
            _currentpnl.Location = new Point(x, y);
            if (_bord != null)
            {
                _bord.Location = new Point(bordx, bordy);
            }
            _temppanle.Location = new Point(tempx, tempy);
            // Example: a 540-pixel board with buchang 41 ends after 14 ticks at y = -574, and a
            // forward page that started at 555 is at -19. EndPageTurn snaps that page to (0,0),
            // absorbing the overshoot.
            if (Math.Abs(y) >= _mainpnl.Height)
            {
                EndPageTurn();
            }
        }

        private void EndPageTurn()
        {
            // The timer stops before anything else so that no further tick moves the pages.
            _MyTimerBlackbord.Enabled = false;
            y = 0;
            _temppanle.Location = new Point(0, 0);
            // The old page stays where the animation left it, at least one board height away and
            // out of view, and it stays in _dicbordPanelList for later turns.
            _currentpnl = _temppanle;
            _currentpnl.BringToFront();
            if (_bord != null)
            {
                // The bar exists only during a turn; the next SetPageBord creates a new one.
                _mainpnl.Controls.Remove(_bord);
                _bord.Dispose();
                _bord = null;
            }
            SetPageButtons(true);
            // The page number is shown 1-based: index 2 of 5 pages reads "name (3/5)".
            this.lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._dicbordPanelList.Count + ")";
            // The page shown now takes the tool that is chosen.
            if (btnbanca.Selected)
            {
                Setbancha();
            }
            else
            {
                SetPenStatu();
            }
            // ThumSelectNext clears the same flag when no turn is needed.
            if (_thumFrm != null)
            {
                _thumFrm.IsFanYe = false;
                _thumFrm.ChangeSelectThumItem(_currentPageIndex);
            }
        }

        /// <summary>
        /// Disabling only changes Enabled, while enabling also clears Selected on all four buttons;
        /// pictureButtonEx5 and pictureButtonEx6 are not touched here.
        /// </summary>
        private void SetPageButtons(bool enabled)
        {
            this.btnnext.Enabled = enabled;
            this.btnPro.Enabled = enabled;
            this.btnnextLeft.Enabled = enabled;
            this.btnProLeft.Enabled = enabled;
            if (enabled)
            {
                this.btnPro.Selected = false;
                this.btnnext.Selected = false;
                this.btnProLeft.Selected = false;
                this.btnnextLeft.Selected = false;
            }
        }

        /// <summary>
        /// 划分隔线: the bar between the two pages of a turn, at pby; the incoming page starts
        /// where it was placed.
        /// </summary>
        private void SetPageBord(int pby)
        {
            // A bar left from an earlier turn is removed first, so _mainpnl holds only one.
            if (_bord != null)
            {
                _mainpnl.Controls.Remove(_bord);
                _bord.Dispose();
            }
            _bord = new Panel();
            _bord.Size = new Size(_mainpnl.Width, 15);
            _bord.SetImage(t => t.BackgroundImage, ImageResource.blackbord_barbord);
            // A forward turn passes the board height, which puts the bar right under the current
            // page; a backward turn passes -15, which puts it right above. The 15 matches the
            // bar's height and the gap left for the incoming page.
            _bord.Location = new Point(0, pby);
            bordx = 0;
            bordy = pby;
            // The current page is taken to sit at the origin, which EndPageTurn and DeletePage
            // both ensure.
            x = 0;
            y = 0;
            tempx = 0;
            // tempy starts at the incoming page's position: height + 15 from TurnForward or
            // CreateBordPage, or -height - 15 from TurnBack.
            if (_temppanle != null)
            {
                tempy = _temppanle.Location.Y;
            }
            _mainpnl.Controls.Add(_bord);
            _bord.BringToFront();
            // SetTimer only computes the step size; the callers enable the timer afterwards.
            SetTimer();
        }

        /// <summary>
        /// A new empty page under key _currentPageIndex, waiting below the board.
        /// </summary>
        private void CreateBordPage()
        {
            TransPanel pnl = new TransPanel();
            pnl._pboxCurrer = this._pboxCurrer;
            // The new page starts one board height plus the 15-pixel bar below the top, where a
            // forward turn expects it.
            pnl.Location = new Point(0, _mainpnl.Height + 15);
            pnl.Size = new Size(_mainpnl.Width, _mainpnl.Height);
            pnl.Anchor = (AnchorStyles.Left | AnchorStyles.Right) | AnchorStyles.Top | AnchorStyles.Bottom;
            _mainpnl.Controls.Add(pnl);
            // Each page gets its own starting Shape0 with a 32-character lower-case hexadecimal id
            // (a Guid without dashes), light gray, width 6.
            pnl.DrawObj.CurrentShape = new Shape0();
            pnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            pnl.DrawObj.CurrentShape.Color = Color.LightGray;
            pnl.DrawObj.CurrentShape.Width = 6F;
            pnl.DrawObj.DrawCon = _mainpnl;
            pnl.DrawObj.dmode = dModes.Brush;
            pnl.IsPaint = true;
            pnl.Visible = true;
            // Tag holds the page key; DeletePage rewrites it after keys shift.
            pnl.Tag = _currentPageIndex;
            pnl.BringToFront();
            pnl.EndDrawEvent += new EventHandler<EventArgs>(this.pnl_EndDrawEvent);
            // Both dictionaries take the key _currentPageIndex, so callers set it first;
            // Dictionary.Add throws on an existing key, so TurnForward calls this only for a
            // missing key.
            _dicbordPageList.Add(_currentPageIndex, pnl.DrawObj.ListShape);
            _dicbordPanelList.Add(_currentPageIndex, pnl);
            _temppanle = pnl;
        }

        private void SetTimer()
        {
            // buchang is the window height over 15, truncated, plus 1, so it is at least 1 and
            // every turn ends. Example: a 600-pixel window gives 41 pixels a tick.
            float count = 15;
            this.buchang = (int)(this.Height / count) + 1;
        }

        /// <summary>
        /// 下一页: turns to the next page, making a new one after the last.
        /// </summary>
        private void pictureButtonEx6_Click(object sender, EventArgs e)
        {
            // A click during a running turn is ignored, which keeps _currentPageIndex and
            // _temppanle unchanged mid-animation.
            if (_MyTimerBlackbord.Enabled)
            {
                return;
            }
            // When the current page is the last, the index equals the page count and TurnForward
            // creates a new page.
            TurnForward(_currentPageIndex + 1);
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void pictureButtonEx5_Click(object sender, EventArgs e)
        {
            if (_MyTimerBlackbord.Enabled)
            {
                return;
            }
            if (_currentPageIndex == 0)
            {
                using (MessageBoxDlg boxDlg = new MessageBoxDlg())
                {
                    boxDlg.InitialData("已经是第一页!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    boxDlg.ShowDialog();
                }
                // SetPageButtons(true) here clears the buttons' Selected state; nothing was
                // disabled.
                SetPageButtons(true);
                return;
            }
            TurnBack(_currentPageIndex - 1);
        }

        /// <summary>
        /// Callers pass the next key, a thumbnail's key or the page count. Because keys run
        /// 0..Count-1, a missing key means a new page is created.
        /// </summary>
        private void TurnForward(int index)
        {
            SetPageButtons(false);
            _currentPageIndex = index;
            if (_dicbordPanelList.ContainsKey(index))
            {
                _temppanle = _dicbordPanelList[index];
                // An existing page is moved to the same waiting spot that CreateBordPage uses,
                // below the board and the bar.
                _temppanle.Location = new Point(0, _mainpnl.Height + 15);
                _temppanle.BringToFront();
            }
            else
            {
                CreateBordPage();
            }
            SetPageBord(_mainpnl.Height);
            isNext = true;
            _MyTimerBlackbord.Enabled = true;
        }

        /// <summary>
        /// index must be an existing key; otherwise the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private void TurnBack(int index)
        {
            SetPageButtons(false);
            _currentPageIndex = index;
            _temppanle = _dicbordPanelList[index];
            // The page waits above the board, one page height plus the bar, and moves down into
            // view.
            _temppanle.Location = new Point(0, -_temppanle.Height - 15);
            _temppanle.BringToFront();
            SetPageBord(-15);
            isNext = false;
            _MyTimerBlackbord.Enabled = true;
        }
        #endregion

        #region 缩略图页面操作
        /// <summary>
        /// Turns back to the chosen thumbnail's page with the downward animation.
        /// </summary>
        private void ThumSelectPro(int selectid)
        {
            TurnBack(selectid);
        }

        private void ThumSelectNext(int selectid)
        {
            // Choosing the page already shown starts no turn, so IsFanYe is cleared here, because
            // EndPageTurn will not run.
            if (selectid == _currentPageIndex)
            {
                _thumFrm.IsFanYe = false;
                return;
            }
            TurnForward(selectid);
        }

        /// <summary>
        /// Adds a new page after the last one and turns to it.
        /// </summary>
        private void _thumFrm_AddEvent(object sender, EventArgs e)
        {
            if (_MyTimerBlackbord.Enabled)
            {
                return;
            }
            // The page count is one past the last key, so a new page is made there and shown, even
            // when the current page is not the last.
            TurnForward(_dicbordPanelList.Count);
        }

        /// <summary>
        /// Removes page delindex: the pages after it move down one key, and the page shown
        /// becomes the one now at the deleted place (or the one before, when the last was deleted).
        /// </summary>
        private void DeletePage(int delindex)
        {
            // count is read before any shift, because ShiftDown needs the old count to drop the
            // last key.
            int count = _dicbordPanelList.Count;
            TransPanel pnl = _dicbordPanelList[delindex];
            // All five dictionaries shift the same way, so a key still names the same page in
            // each.
            ShiftDown(_dicbordPanelList, delindex, count);
            ShiftDown(_dicbordPageList, delindex, count);
            ShiftDown(_currenModel.Dicpagelist, delindex, count);
            ShiftDown(_currenModel.DicpageIDlist, delindex, count);
            ShiftDown(_currenModel.DicthumImage, delindex, count);
            // Tags are rewritten to the new keys.
            foreach (int key in _dicbordPanelList.Keys)
            {
                _dicbordPanelList[key].Tag = key;
            }
            // Example: with the current index 3 and page 1 deleted, the index becomes 2 and the
            // same panel stays shown under its new key. lastindex also lowers the index and is
            // cleared after each delete.
            if (delindex < _currentPageIndex || lastindex)
            {
                _currentPageIndex--;
            }
            lastindex = false;
            // Example: when page 1 is deleted while shown, the index stays 1 and the page formerly
            // at key 2 moves to the origin with the chosen tool.
            if (pnl == _currentpnl)
            {
                _currentpnl = _dicbordPanelList[_currentPageIndex];
                _currentpnl.Location = new Point(0, 0);
                _currentpnl.BringToFront();
                if (btnbanca.Selected)
                {
                    Setbancha();
                }
                else
                {
                    SetPenStatu();
                }
            }
            // The deleted panel is removed from the board only after its replacement is in front.
            _mainpnl.Controls.Remove(pnl);
            pnl.Dispose();
            _currenModel.IsChange = true;
            this.lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + _dicbordPanelList.Count + ")";
            if (_thumFrm != null)
            {
                // The strip's delete button is re-enabled and the strip is refreshed with the new
                // current index.
                _thumFrm.btnDele.Enabled = true;
                _thumFrm.Refresh(_currentPageIndex);
            }
        }

        /// <summary>
        /// Copies each value from key i+1 to key i for i = delindex..count-2, then drops key
        /// count-1. Example: count 4 and delindex 1 give [1]=old[2] and [2]=old[3], and key 3 is
        /// removed. A missing i+1 removes key i, so no stale entry stays under it; deleting the
        /// last key only removes that key.
        /// </summary>
        private static void ShiftDown<T>(IDictionary<int, T> dic, int delindex, int count)
        {
            for (int i = delindex; i < count - 1; i++)
            {
                if (dic.ContainsKey(i + 1))
                {
                    dic[i] = dic[i + 1];
                }
                else
                {
                    dic.Remove(i);
                }
            }
            dic.Remove(count - 1);
        }
        #endregion

        /// <summary>
        /// Takes the strokes of every live page into the page list.
        /// </summary>
        private void UpdateCurrentPoint()
        {
            // The keys come from the panel dictionary, and the indexer adds any key that
            // _dicbordPageList lacks. The two dictionaries are separate, so writing one while
            // iterating the other is allowed.
            foreach (int key in _dicbordPanelList.Keys)
            {
                _dicbordPageList[key] = _dicbordPanelList[key].DrawObj.ListShape;
            }
        }

        /// <summary>
        /// Tells the window that started the board (-m handle) which file was saved, as
        /// WM_COPYDATA "-s file -t title".
        /// </summary>
        private void SendMessageSave()
        {
            // MainHandle stays zero unless a -m argument gave a window, and in that case no one is
            // told.
            if (BlackDataService.MainHandle == IntPtr.Zero)
            {
                return;
            }
            string data = "-s " + BlackDataService.NewFileName + " -t " + BlackDataService.BBTitle;
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            cds.dwData = this.Handle;
            // The count is the Encoding.Default byte length plus 1 for a terminating zero; "-s a
            // -t b" gives 9 + 1 = 10.
            cds.cbData = Encoding.Default.GetBytes(data).Length + 1;
            cds.lpData = data;
            // SendMessage is synchronous and returns after the receiving window has handled
            // WM_COPYDATA.
            SendMessage(BlackDataService.MainHandle, WM_COPYDATA, 0, ref cds);
        }
    }
}
