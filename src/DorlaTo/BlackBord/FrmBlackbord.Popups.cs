/*
 * Handles the blackboard window's popups and window events: the pen settings popup, the board
 * list, the floating tool popup, the thumbnail strip and a global mouse hook. The pen popup
 * reports its choice through its Tag as "color&kind&width". The save, select and mouse-move paths
 * repeat the same parse: kind 0 updates the first pen's color and width, and any other kind
 * updates the second pen's. The save, mouse-move and thumbnail-button paths each unhook the pen
 * popup's events, close it, set the field to null and uninstall the mouse hook, so later code sees
 * no popup open. The thumbnail strip is a non-top-level ThumFrm hosted in pnlThum; its Tag carries
 * the page index for select and delete, and page panels sit in _dicbordPanelList keyed by each
 * panel's Tag.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.BlackBord.Draw;
using DorlaTo.BlackBord.Services;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbord : Form
    {
        /// <summary>
        /// Runs when the pen popup loses focus. It drops the Deactivate and SaveCompleted
        /// subscriptions before Close so neither handler runs again for this instance, then nulls
        /// the field so other paths treat the popup as gone.
        /// </summary>
        private void _frmpenset_Deactivate(object sender, EventArgs e)
        {
            _frmpenset.Deactivate -= _frmpenset_Deactivate;
            _frmpenset.SaveCompletedEvent -= _frmpenset_SaveCompletedEvent;
            _frmpenset.Close();
            _frmpenset = null;
        }
        /// <summary>
        /// Commits the popup's choice. With Tag "red&amp;0&amp;3", _CurrentColor becomes "red" and
        /// _penwidth becomes 3; with "red&amp;1&amp;3" the New pair is set instead. Convert.ToInt32
        /// throws if the kind or width part is not numeric, and indexing throws if the Tag has
        /// fewer than three parts.
        /// </summary>
        private void _frmpenset_SaveCompletedEvent(object sender, EventArgs e)
        {
            DorlaTo.BlackBord.views.FrmPenSet frm = (DorlaTo.BlackBord.views.FrmPenSet)sender;
            if (Convert.ToInt32(frm.Tag.ToString().Split('&')[1]) == 0)
            {
                this._CurrentColor = frm.Tag.ToString().Split('&')[0];
                this._penwidth = Convert.ToInt32(frm.Tag.ToString().Split('&')[2]);
            }
            else
            {
                this._CurrentColorNew = frm.Tag.ToString().Split('&')[0];
                this._penwidthNew = Convert.ToInt32(frm.Tag.ToString().Split('&')[2]);
            }

            // With the popup gone, the mouse hook has no bounds left to watch, so it is
            // uninstalled before the pen button images are redrawn.
            _frmpenset.SaveCompletedEvent -= _frmpenset_SaveCompletedEvent;
            _frmpenset.SelectPenEvent -= _frmpenset_SelectPenEvent;
            _frmpenset.Close();

            _frmpenset = null;
            _mouseHook.UnInstallHook();
            this.SetPenColor();
        }

        /// <summary>
        /// Live preview: uses the same Tag parse as the save path, but leaves the popup open and
        /// the hook installed. Refresh repaints the board with the newly chosen pen.
        /// </summary>
        private void _frmpenset_SelectPenEvent(object sender, EventArgs e)
        {
            DorlaTo.BlackBord.views.FrmPenSet frm = (DorlaTo.BlackBord.views.FrmPenSet)sender;
            if (Convert.ToInt32(frm.Tag.ToString().Split('&')[1]) == 0)
            {
                this._CurrentColor = frm.Tag.ToString().Split('&')[0];
                this._penwidth = Convert.ToInt32(frm.Tag.ToString().Split('&')[2]);
            }
            else
            {
                this._CurrentColorNew = frm.Tag.ToString().Split('&')[0];
                this._penwidthNew = Convert.ToInt32(frm.Tag.ToString().Split('&')[2]);
            }


            this.SetPenColor();
            this.Refresh();
        }

        /// <summary>
        /// Closing the board list resets _IsClose to false, then follows the usual unsubscribe,
        /// close and null sequence.
        /// </summary>
        private void _frmBordList_Deactivate(object sender, EventArgs e)
        {
            this._IsClose = false;
            _frmBordList.Deactivate -= _frmBordList_Deactivate;
            _frmBordList.NewPageEvent -= _frmBordList_NewPageEvent;
            _frmBordList.Close();
            _frmBordList = null;
        }
        /// <summary>
        /// Keeps the board list and tool popups placed against the main window when it moves. Each
        /// adjust call is skipped while its popup is null.
        /// </summary>
        private void FrmBlackbord_LocationChanged(object sender, EventArgs e)
        {
            if (_frmBordList != null)
            {
                _frmBordList.adjust();
            }
            if (_frmTool != null)
            {
                _frmTool.adjust();
            }
        }

        /// <summary>
        /// Only in Normal state is the press handed to the system as a WM_SYSCOMMAND on this
        /// window's handle. Capture is released first so the picture box no longer holds the mouse.
        /// Maximized or minimized windows ignore the press.
        /// </summary>
        private void pboxTopmiddle_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, 61458, 0);
            }
        }


        /// <summary>
        /// Hides the tool popup whenever the board loses focus; Activated shows it again.
        /// IsSizeChange is cleared only when the pointer lies outside the window rectangle. With
        /// Location X 100 and Width 800, a pointer at X 950 clears it, while X 500 keeps it. The
        /// edges themselves count as inside.
        /// </summary>
        private void FrmBlackbord_Deactivate(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = false;
            }
            Point pos = Control.MousePosition;
            if (pos.X < Location.X || pos.X > Location.X + this.Width || pos.Y < Location.Y || pos.Y > Location.Y + this.Height)
            {
                this.IsSizeChange = false;
            }

        }

        /// <summary>
        /// Stops _mytimerSkip, then snapshots the current page panel into ThumImage and its byte
        /// form. A capture failure is logged, and the dictionary update and thumbnail refresh still
        /// run.
        /// </summary>
        private void _mytimerClose_Tick(object sender, EventArgs e)
        {
            _mytimerSkip.Enabled = false;
            try
            {
                _currentpnl.ThumImage = CaptureWindows.GetWindow((_currentpnl.Handle));
                _currentpnl.ThumByte = CaptureWindows.ImageToBytes(_currentpnl.ThumImage);
            }
            catch (Exception ex)
            {
                _logger.Info(ex.Message + ":" + ex.StackTrace);
            }
            // Remove followed by Add re-inserts the panel under its Tag key. Remove on an absent
            // key just returns false, so this pair works for new and existing pages alike, where a
            // bare Add would throw on a duplicate key.
            _dicbordPanelList.Remove(Convert.ToInt32((_currentpnl.Tag.ToString())));
            _dicbordPanelList.Add(Convert.ToInt32((_currentpnl.Tag.ToString())), _currentpnl);
            _thumFrm.RefreshImage(Convert.ToInt32(_currentpnl.Tag.ToString()));
        }

        /// <summary>
        /// One-shot timer: it disables itself before building the image tool bar, so
        /// InitImageToolBar runs once per enable.
        /// </summary>
        private void _MyLoadToolBar_Tick(object sender, EventArgs e)
        {
            _MyLoadToolBar.Enabled = false;
            InitImageToolBar();
        }

        /// <summary>
        /// Counterpart of the Deactivate handler: shows the tool popup again and marks the
        /// thumbnail form as shown. Each step is skipped while its form is null.
        /// </summary>
        private void FrmBlackbord_Activated(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = true;
            }
            if (_thumFrm != null)
            {
                _thumFrm.IsShow = true;
            }
        }

        /// <summary>
        /// Sets the cursor back to the default arrow while over the top bar.
        /// </summary>
        private void pboxTopmiddle_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The close is cancelled, and _IsClose reset, only when IsChangeForSave(true) returns
        /// false. A true result lets the form close.
        /// </summary>
        private void FrmBlackbord_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.IsChangeForSave(true))
            {
                this._IsClose = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Creates the global mouse hook and wires its four events, of which only the move handler
        /// has a body. The pen and brush closing paths uninstall the hook.
        /// </summary>
        private void CreateMouseHook()
        {
            _mouseHook = new MOUSEHook();
            _mouseHook.OnMouseMove += _mouseHook_OnMouseMove;
            _mouseHook.OnMouseActivity += _mouseHook_OnMouseActivity;
            _mouseHook.OnMouseLeftDown += _mouseHook_OnMouseLeftDown;
            _mouseHook.OnMouseLeftUp += _mouseHook_OnMouseLeftUp;
        }

        private void _mouseHook_OnMouseLeftUp(object sender, MouseEventArgs e)
        {
        }

        private void _mouseHook_OnMouseLeftDown(object sender, MouseEventArgs e)
        {
        }

        private void _mouseHook_OnMouseActivity(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// While a popup is open, each pointer move is tested against its bounds, with a margin of
        /// HTLEFT on the left, top and right and a margin of 50 below. For a popup at Y 200 with
        /// Height 80, the bottom test closes it once e.Y passes 330. Both popups are checked on
        /// every move.
        /// </summary>
        private void _mouseHook_OnMouseMove(object sender, MouseEventArgs e)
        {

            if (_frmpenset != null)
            {
                if ((e.X + FrmBlackbord.HTLEFT < _frmpenset.Location.X) || (e.Y + FrmBlackbord.HTLEFT < _frmpenset.Location.Y) || (e.X - FrmBlackbord.HTLEFT > _frmpenset.Location.X + _frmpenset.Width) || (e.Y - 50 > _frmpenset.Location.Y + _frmpenset.Height))
                {
                    // Leaving the pen popup commits its current Tag exactly as a save does.
                    if (Convert.ToInt32(_frmpenset.Tag.ToString().Split('&')[1]) == 0)
                    {
                        this._CurrentColor = _frmpenset.Tag.ToString().Split('&')[0];
                        this._penwidth = Convert.ToInt32(_frmpenset.Tag.ToString().Split('&')[2]);
                    }
                    else
                    {
                        this._CurrentColorNew = _frmpenset.Tag.ToString().Split('&')[0];
                        this._penwidthNew = Convert.ToInt32(_frmpenset.Tag.ToString().Split('&')[2]);
                    }

                    // After closing, this path calls SetPenStatu rather than SetPenColor, so the
                    // pen button images are not reloaded here.
                    _frmpenset.SaveCompletedEvent -= _frmpenset_SaveCompletedEvent;
                    _frmpenset.SelectPenEvent -= _frmpenset_SelectPenEvent;
                    _frmpenset.Close();

                    _frmpenset = null;
                    _mouseHook.UnInstallHook();
                    this.SetPenStatu();
                }
            }
            // The brush popup closes on the same bounds test and uninstalls the hook. Setbancha
            // then runs only when _isSelectBancha is false.
            if (_frmbrush != null)
            {
                if ((e.X + FrmBlackbord.HTLEFT < _frmbrush.Location.X) || (e.Y + FrmBlackbord.HTLEFT < _frmbrush.Location.Y) || (e.X - FrmBlackbord.HTLEFT > _frmbrush.Location.X + _frmbrush.Width) || (e.Y - 50 > _frmbrush.Location.Y + _frmbrush.Height))
                {
                    _frmbrush.SelectBrushEvent += _frmbrush_SelectBrushEvent;

                    _frmbrush.Close();

                    _frmbrush = null;
                    _mouseHook.UnInstallHook();
                    if (!_isSelectBancha)
                    {
                        this.Setbancha();
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the button of the active pen. When _typepen is 0, btnpen follows _CurrentColor;
        /// any other value makes btnpenNew follow _CurrentColorNew. All four image states are
        /// cleared first, so a color other than white, red, yellow or blue leaves the button with
        /// no images. White uses the plain pen images, and the other colors use their colored up
        /// and selected variants. SetPenStatu runs last in both cases.
        /// </summary>
        private void SetPenColor()
        {
            if (_typepen == 0)
            {
                btnpen.SetImage(t => t.NormalImage, null);
                btnpen.SetImage(t => t.SelectedImage, null);
                btnpen.SetImage(t => t.DownImage, null);
                btnpen.SetImage(t => t.HoverImage, null);
                switch (this._CurrentColor)
                {
                    case "white":
                        btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_pen);
                        btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_penh);
                        btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_pen);
                        btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_penh);
                        break;
                    case "red":
                        btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penredup);
                        btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penredselected);
                        btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penredup);
                        btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penredselected);
                        break;
                    case "yellow":
                        btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penyellowup);
                        btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penyellowselected);
                        btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penyellowup);
                        btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penyellowselected);
                        break;
                    case "blue":
                        btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penblueup);
                        btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penblueselected);
                        btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penblueup);
                        btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penblueselected);
                        break;
                }
            }
            else
            {
                btnpenNew.SetImage(t => t.NormalImage, null);
                btnpenNew.SetImage(t => t.SelectedImage, null);
                btnpenNew.SetImage(t => t.DownImage, null);
                btnpenNew.SetImage(t => t.HoverImage, null);
                switch (this._CurrentColorNew)
                {
                    case "white":
                        btnpenNew.SetImage(t => t.NormalImage, ImageResource.blackbord_pen);
                        btnpenNew.SetImage(t => t.SelectedImage, ImageResource.blackbord_penh);
                        btnpenNew.SetImage(t => t.DownImage, ImageResource.blackbord_pen);
                        btnpenNew.SetImage(t => t.HoverImage, ImageResource.blackbord_penh);
                        break;
                    case "red":
                        btnpenNew.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penredup);
                        btnpenNew.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penredselected);
                        btnpenNew.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penredup);
                        btnpenNew.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penredselected);
                        break;
                    case "yellow":
                        btnpenNew.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penyellowup);
                        btnpenNew.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penyellowselected);
                        btnpenNew.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penyellowup);
                        btnpenNew.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penyellowselected);
                        break;
                    case "blue":
                        btnpenNew.SetImage(t => t.NormalImage, ImageResource.blackbord_brush_penblueup);
                        btnpenNew.SetImage(t => t.SelectedImage, ImageResource.blackbord_brush_penblueselected);
                        btnpenNew.SetImage(t => t.DownImage, ImageResource.blackbord_brush_penblueup);
                        btnpenNew.SetImage(t => t.HoverImage, ImageResource.blackbord_brush_penblueselected);
                        break;
                }
            }
            this.SetPenStatu();
        }

        /// <summary>
        /// Builds the thumbnail strip over the page dictionary and the current page index. Setting
        /// TopLevel to false lets it be added as a child of pnlThum, where it is 140 wide and 6
        /// shorter than the panel. Its add, delete, select and close events report back to this
        /// form.
        /// </summary>
        private void OpenThum()
        {
            _thumFrm = new ThumFrm(_dicbordPanelList, _currentPageIndex);
            _thumFrm.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            _thumFrm.Size = new System.Drawing.Size(140, pnlThum.Height - 6);
            _thumFrm.TopMost = true;
            _thumFrm.TopLevel = false;
            _thumFrm.Location = new System.Drawing.Point(0, 0);
            _thumFrm.OwnerControl = this;
            _thumFrm.OwnerBtnclick = btnpen;
            _thumFrm.IsShow = true;
            _thumFrm.AddEvent += _thumFrm_AddEvent;
            _thumFrm.DeleteEvent += _thumFrm_DeleteEvent;
            _thumFrm.SelectEvent += _thumFrm_SelectEvent;
            _thumFrm.CloseEvent += _thumFrm_CloseEvent;
            _thumFrm.Visible = true;
            pnlThum.Controls.Add(_thumFrm);
            _thumFrm.Show();
        }

        /// <summary>
        /// Only hides the host panel. _thumFrm itself is kept, so btnThum_Click later shows the
        /// same instance instead of calling OpenThum again.
        /// </summary>
        private void _thumFrm_CloseEvent(object sender, EventArgs e)
        {
            pnlThum.Visible = false;
        }

        /// <summary>
        /// Toggles the thumbnail panel, and a null sender makes it a refresh request. An open pen
        /// popup is first closed, the hook removed and the button redrawn, without reading the
        /// popup's Tag. With the panel hidden, a real click shows it, snapshots the current page
        /// and refreshes; a null sender changes nothing. With the panel visible, a null sender
        /// snapshots and refreshes in place, and a real click hides it.
        /// </summary>
        private void btnThum_Click(object sender, EventArgs e)
        {
            if (_frmpenset != null)
            {
                _frmpenset.SaveCompletedEvent -= _frmpenset_SaveCompletedEvent;
                _frmpenset.SelectPenEvent -= _frmpenset_SelectPenEvent;
                _frmpenset.Close();
                _frmpenset = null;
                _mouseHook.UnInstallHook();
                this.SetPenColor();
            }
            if (_thumFrm == null)
            {
                this.OpenThum();
            }
            if (!pnlThum.Visible)
            {
                if (sender != null)
                {
                    pnlThum.Visible = true;
                    try
                    {
                        _currentpnl.ThumImage = CaptureWindows.GetWindow((_currentpnl.Handle));
                        _currentpnl.ThumByte = CaptureWindows.ImageToBytes(_currentpnl.ThumImage);
                    }
                    catch (Exception ex)
                    {
                        _logger.Info(ex.Message + ":" + ex.StackTrace);
                    }
                    _thumFrm.Refresh(_currentPageIndex);
                }
            }
            else
            {
                if (sender == null)
                {
                    try
                    {
                        _currentpnl.ThumImage = CaptureWindows.GetWindow((_currentpnl.Handle));
                        _currentpnl.ThumByte = CaptureWindows.ImageToBytes(_currentpnl.ThumImage);
                    }
                    catch (Exception ex)
                    {
                        _logger.Info(ex.Message + ":" + ex.StackTrace);
                    }
                    _thumFrm.Refresh(_currentPageIndex);
                }
                else
                {
                    pnlThum.Visible = false;
                }
            }
        }

        /// <summary>
        /// The strip's Tag holds the chosen page index. With the current page at 3, index 1 goes
        /// through ThumSelectPro, while 3 or 5 go through ThumSelectNext.
        /// </summary>
        private void _thumFrm_SelectEvent(object sender, EventArgs e)
        {
            int selectid = Convert.ToInt32(((ThumFrm)sender).Tag);
            if (selectid < this._currentPageIndex)
            {
                this.ThumSelectPro(selectid);
            }
            else
            {
                this.ThumSelectNext(selectid);
            }
        }

        /// <summary>
        /// The index is stored in deliindex before any check, so it is set even when the delete is
        /// refused. The single-page check counts _dicbordPanelList, while the last-page check below
        /// uses _dicbordPageList.
        /// </summary>
        private void _thumFrm_DeleteEvent(object sender, EventArgs e)
        {
            int delindex = Convert.ToInt32(((ThumFrm)sender).Tag);
            this.deliindex = delindex;
            if (_dicbordPanelList.Count == 1)
            {
                // Refusal path: the warning states that the only page of the board file cannot be
                // deleted. After it closes, all four navigation buttons are re-enabled and
                // unselected before the return.
                using (MessageBoxDlg msgboxdlg = new MessageBoxDlg())
                {
                    msgboxdlg.InitialData("板书文件的唯一页面不能被删除!", "提示", System.Windows.Forms.MessageBoxButtons.OK, DorlaTo.Common.Controls.MessageBoxDlgIcon.Warning);
                    msgboxdlg.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult result = msgboxdlg.ShowDialog();
                    btnnext.Enabled = true;
                    btnPro.Enabled = true;
                    this.btnPro.Selected = false;
                    this.btnnext.Selected = false;
                    btnProLeft.Enabled = true;
                    btnnextLeft.Enabled = true;
                    this.btnProLeft.Selected = false;
                    this.btnnextLeft.Selected = false;
                }
                return;
            }
            else
            {
                // The strip's delete button is disabled before DeletePage runs. lastindex is set
                // when the index is the final one in _dicbordPageList; for example, with 5 pages,
                // deleting index 4 sets it.
                _thumFrm.btnDele.Enabled = false;
                if (delindex == _dicbordPageList.Count - 1)
                {
                    this.lastindex = true;
                }
                this.DeletePage(delindex);
            }
        }



    }
}
