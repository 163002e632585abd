/*
 * Keeps the form's drawing panels and the current board model (`_currenModel`) in step, and
 * decides when and how that model is saved through `BlackDataService`. `NewPanlControl` and
 * `CreateChangepPanl` rebuild the `TransPanel` children of `_mainpnl` and fill `_dicbordPageList`
 * and `_dicbordPanelList`, both keyed by page number. `ShapeStatue` copies the panels' shapes into
 * the model and compares page and shape counts against the baselines `_currentCountPgae` and
 * `_currentCountShape` to set `IsChange`. `UpdateChecked` asks the user what to do with a changed
 * board and calls `SaveBb`, which reaches `BSave` through the product hook and then resets the
 * baselines. `_dicbordList` caches the saved boards by ID; its presence check tells an update from
 * a first save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Controls;
using System.Linq;
using DorlaTo.Common.Global;
using DorlaTo.BlackBord.Services;
using DorlaTo.Common;
using Ionic.Zip;
namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbord : Form
    {
        /// <summary>
        /// 清除图片
        /// </summary>
        private void clearImage()
        {
            // Passes null through `SetImage` for five image properties on each of eight toolbar
            // buttons.
            btnpen.SetImage(t => t.Image, null);
            btnpen.SetImage(t => t.HoverImage, null);
            btnpen.SetImage(t => t.DownImage, null);
            btnpen.SetImage(t => t.NormalImage, null);
            btnpen.SetImage(t => t.SelectedImage, null);
            btnbanca.SetImage(t => t.Image, null);
            btnbanca.SetImage(t => t.HoverImage, null);
            btnbanca.SetImage(t => t.DownImage, null);
            btnbanca.SetImage(t => t.NormalImage, null);
            btnbanca.SetImage(t => t.SelectedImage, null);
            btnClose.SetImage(t => t.Image, null);
            btnClose.SetImage(t => t.HoverImage, null);
            btnClose.SetImage(t => t.DownImage, null);
            btnClose.SetImage(t => t.NormalImage, null);
            btnClose.SetImage(t => t.SelectedImage, null);
            btnClearchar.SetImage(t => t.Image, null);
            btnClearchar.SetImage(t => t.HoverImage, null);
            btnClearchar.SetImage(t => t.DownImage, null);
            btnClearchar.SetImage(t => t.NormalImage, null);
            btnClearchar.SetImage(t => t.SelectedImage, null);
            btnNormal.SetImage(t => t.Image, null);
            btnNormal.SetImage(t => t.HoverImage, null);
            btnNormal.SetImage(t => t.DownImage, null);
            btnNormal.SetImage(t => t.NormalImage, null);
            btnNormal.SetImage(t => t.SelectedImage, null);
            btnpenNew.SetImage(t => t.Image, null);
            btnpenNew.SetImage(t => t.HoverImage, null);
            btnpenNew.SetImage(t => t.DownImage, null);
            btnpenNew.SetImage(t => t.NormalImage, null);
            btnpenNew.SetImage(t => t.SelectedImage, null);
            btnSet1.SetImage(t => t.Image, null);
            btnSet1.SetImage(t => t.HoverImage, null);
            btnSet1.SetImage(t => t.DownImage, null);
            btnSet1.SetImage(t => t.NormalImage, null);
            btnSet1.SetImage(t => t.SelectedImage, null);
            btnset2.SetImage(t => t.Image, null);
            btnset2.SetImage(t => t.HoverImage, null);
            btnset2.SetImage(t => t.DownImage, null);
            btnset2.SetImage(t => t.NormalImage, null);
            btnset2.SetImage(t => t.SelectedImage, null);
        }
        /// <summary>
        /// 获得所有板书数据
        /// </summary>
        private void GetBlackData()
        {
            // Rebuilds the cache from the service, keyed by board ID. `_currenModel` must be
            // non-null here because each item's ID is compared with it to restore the selection
            // flag.
            this._dicbordList.Clear();
            foreach (BlackBordModel item in BlackDataService.Instance.GetBlackList())
            {
                if (item.ID == _currenModel.ID)
                {
                    item.IsSelect = true;
                }
                this._dicbordList.Add(item.ID, item);
            }

        }
        /// <summary>
        /// Same rebuild as `GetBlackData`, but the list comes from `GetBlackListEx` and the load is
        /// logged.
        /// </summary>
        private void GetBlackDataEx()
        {
            this._logger.Info("获得数据");
            this._dicbordList.Clear();
            foreach (BlackBordModel item in BlackDataService.Instance.GetBlackListEx())
            {
                if (item.ID == _currenModel.ID)
                {
                    item.IsSelect = true;
                }
                this._dicbordList.Add(item.ID, item);
            }
        }
        /// <summary>
        /// 创建修改DrawPanel控件
        /// </summary>
        private void CreateCurrentPanl()
        {
            // The next index follows the last cached board, for example 1 when the cache is empty
            // or 4 when its last entry has Index 3. The name and the title label stay "新建板书一" in
            // both cases.
            string name = "";
            int index = 0;
            if (this._dicbordList.Count == 0)
            {
                name = "新建板书一";
                index = 1;
            }
            else
            {
                int existcount = this._dicbordList.Keys.Count;
                string bord_key = this._dicbordList.Keys.ElementAt(existcount - 1);
                index = this._dicbordList[bord_key].Index + 1;
                name = "新建板书一";
            }
            // `NewPanlControl` replaces `_currenModel`, so the selection flag below applies to the
            // fresh model. `_currentpnl` is assigned only after the call, so the clearing inside
            // it spares the previous `_currentpnl`.
            this._currentpnl = NewPanlControl(name, index, 0);
            this._currenModel.IsSelect = true;
            this.lblbordTile.Text = "新建板书一 (1/1)";
        }
        /// <summary>
        /// 切换多页PNL
        /// </summary>
        private void CreateChangepPanl()
        {
            // Discards the page and panel maps and every child of `_mainpnl` except `_currentpnl`,
            // then builds one panel per page of the current model.
            this._dicbordPageList.Clear();
            this._dicbordPanelList.Clear();
            ClearPnlContentConrol();
            foreach (var key in _currenModel.Dicpagelist.Keys)
            {
                TransPanel PaintPnl = new TransPanel();
                PaintPnl._pboxCurrer = this._pboxCurrer;
                // Each panel is created at Y = main panel height + 15 and has the main panel's
                // size. Because each new panel is brought to front, the panel for the last
                // enumerated page ends up on top.
                PaintPnl.Location = new Point(0, this._mainpnl.Height+15);
                PaintPnl.Anchor = (AnchorStyles.Left | AnchorStyles.Right)
                    | AnchorStyles.Top
                    | AnchorStyles.Bottom;
                PaintPnl.Size = new Size(this._mainpnl.Width, this._mainpnl.Height);
                this._mainpnl.Controls.Add(PaintPnl);
                // The model's shape objects are added by reference into the panel's own
                // `ListShape`, so the panel list and the model page list are separate lists that
                // hold the same shapes.
                foreach (Shape item in _currenModel.Dicpagelist[key])
                {
                    PaintPnl.DrawObj.ListShape.Add(item);
                }
                // Every page gets a fresh brush shape with a new dash-less lowercase GUID, light
                // gray colour, width 6 and Brush mode. These are the same defaults that
                // `NewPanlControl` uses.
                PaintPnl.DrawObj.CurrentShape = new Shape0();
                PaintPnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
                PaintPnl.DrawObj.CurrentShape.Color = Color.LightGray;
                PaintPnl.DrawObj.CurrentShape.Width = 6F;
                PaintPnl.DrawObj.DrawCon = this._mainpnl;
                PaintPnl.DrawObj.dmode = dModes.Brush;
                PaintPnl.IsPaint = true;
                PaintPnl.Visible = true;
                // The page key stored in `Tag` identifies the page this panel belongs to.
                PaintPnl.Tag = key;
                PaintPnl.BringToFront();
                PaintPnl.EndDrawEvent += new EventHandler<EventArgs>(this.pnl_EndDrawEvent);
                // Page 0 becomes `_temppanle`.
                if (key == 0)
                {
                    this._temppanle = PaintPnl;
                }
                // Registers the panel's list and the panel under the page key. `ShapeStatue` later
                // reads both maps with indices 0..Count-1, so the model's page keys are expected
                // to be consecutive from 0.
                this._dicbordPageList.Add(key, PaintPnl.DrawObj.ListShape);
                this._dicbordPanelList.Add(key, PaintPnl);
                PaintPnl.DrawLocalData(PaintPnl.DrawObj.ListShape);
                // The thumbnail is looked up only when the model has any thumbnails. If the lookup
                // for this key throws, the exception is caught and the panel keeps no `ThumByte`.
                try
                {
                    if (this._currenModel.DicthumImage.Count > 0)
                    {
                        PaintPnl.ThumByte = this._currenModel.DicthumImage[key];
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private void ClearPnlContentConrol()
        {
            // Iterates over a copied list so that removing controls does not disturb the
            // enumeration of `_mainpnl.Controls`.
            foreach (Control item in this._mainpnl.Controls.Cast<Control>().ToList())
            {

                if (item != this._currentpnl)
                {
                    this._mainpnl.Controls.Remove(item);
                }
            }
        }

        /// <summary>
        /// Starts a new board and always resets the page index to 0. Returns true when a panel was
        /// created, or false when the user cancels the name dialog; in that case nothing is cleared
        /// or created.
        /// </summary>
        private bool NewPage(bool istemppage)
        {
            this._currentPageIndex = 0;
            bool flag = false;
            string name = "";
            int index = 0;
            // The cache is reloaded from the service only when it holds zero or one boards, so a
            // larger cache is trusted as it stands.
            if (this._dicbordList.Count == 0 || this._dicbordList.Count == 1)
            {
                this.GetBlackData();
            }
            if (this._dicbordList.Count == 0)
            {
                name = "板书1";
                index = 1;
            }
            else
            {
                // Uses the Index of the last enumerated cached board plus one. For example, a last
                // Index of 2 gives index 3 and the suggested name "板书3".
                int existcount = this._dicbordList.Keys.Count;
                string bord_key = this._dicbordList.Keys.ElementAt(existcount - 1);
                index = this._dicbordList[bord_key].Index + 1;
                name = "板书" + index;
            }
            // A temporary page skips the dialog and any save, keeps the fixed name "新建板书一", and
            // places its panel at Y = main panel height.
            if (istemppage)
            {
                name = "新建板书一";
                this._temppanle = NewPanlControl(name, index, this._mainpnl.Height);
                flag = true;
            }
            else
            {
                // Dialog kind 2 proposes the computed name. On OK the name the user entered comes
                // back in `Tag`, and the new board is saved at once through `SaveBb`.
                MessageBoxForBb dialog = new MessageBoxForBb(2, name);
                dialog.TopMost = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    name = dialog.Tag.ToString();
                    this._temppanle = NewPanlControl(name, index, this._mainpnl.Height);
                    this.SaveBb();
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }
        /// <summary>
        /// Resets the page and panel maps and the children of `_mainpnl` (except `_currentpnl`),
        /// adds a single blank page panel at vertical offset `y`, and makes a new unsaved
        /// `BlackBordModel` the current board.
        /// </summary>
        private TransPanel NewPanlControl(string name, int index, int y)
        {
            this._dicbordPageList.Clear();
            this._dicbordPanelList.Clear();
            ClearPnlContentConrol();
            TransPanel pnl = new TransPanel();
            pnl._pboxCurrer = this._pboxCurrer;
            pnl.Location = new Point(0, y);
            pnl.Size = new Size(this._mainpnl.Width, this._mainpnl.Height);
            this._mainpnl.Controls.Add(pnl);
            pnl.Anchor = (AnchorStyles.Left | AnchorStyles.Right) | AnchorStyles.Top | AnchorStyles.Bottom;
            pnl.DrawObj.CurrentShape = new Shape0();
            pnl.DrawObj.CurrentShape.Color = Color.LightGray;
            pnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            pnl.DrawObj.CurrentShape.Width = 6F;
            pnl.DrawObj.DrawCon = this._mainpnl;
            pnl.DrawObj.dmode = dModes.Brush;
            pnl.IsPaint = true;
            pnl.Visible = true;
            pnl.Tag = 0;
            pnl.BringToFront();
            pnl.EndDrawEvent += new EventHandler<EventArgs>(this.pnl_EndDrawEvent);
            // The model's page 0 below is this same `ListShape` instance, so strokes drawn on the
            // panel are reflected in `_currenModel.Dicpagelist[0]` directly.
            this._dicbordPageList.Add(0, pnl.DrawObj.ListShape);

            this._dicbordPanelList.Add(0, pnl);
            // A fresh ID means the board is not in `_dicbordList`, so its first `BSave` takes the
            // save branch rather than the update branch. `IsSave` stays false until that save
            // succeeds.
            BlackBordModel blackModel = new BlackBordModel();
            blackModel.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            blackModel.IsChange = false;
            blackModel.IsSave = false;
            // Runs once here, because the page map was just cleared and holds only page 0. Each
            // page gets its own generated page ID.
            for (int i = 0; i < this._dicbordPageList.Count; i++)
            {
                blackModel.Dicpagelist.Add(i, this._dicbordPageList[i]);
                blackModel.DicpageIDlist.Add(i, Guid.NewGuid().ToString().ToLower().Replace("-", ""));
            }
            blackModel.name = name;
            blackModel.Index = index;
            blackModel.IsSelect = true;
            blackModel._SaveDate = DateTime.Now.ToString("yyyy-MM-dd");
            this._currenModel = blackModel;
            // Sets the change-detection baseline: one page, plus however many shapes the new panel
            // list already holds.
            this._currentCountShape = 0;
            this._currentCountPgae = this._currenModel.Dicpagelist.Count;
            foreach (var item in _currenModel.Dicpagelist.Keys)
            {
                this._currentCountShape += _currenModel.Dicpagelist[item].Count;
            }
            return pnl;
        }
        /// <summary>
        /// 设置画板返回位置
        /// </summary>
        private void SetPozition()
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            int x = 0;
            int y = 0;
            // Centres the form in the primary screen's working area. For example, a 1920×1040
            // working area and an 800×600 form give (560, 220).
            x = (workingArea.Width - this.Width) / 2;
            y = (workingArea.Height - this.Height) / 2;
            this.Location = new Point(x, y);
        }
        /// <summary>
        /// 当切页，全屏退出的时候，未切换数据，判断是否更新
        /// </summary>
        /// <param name="isExit"></param>
        /// <returns></returns>
        private bool IsChangeForSave(bool isExit)
        {
            // Copies the panels into the model and refreshes `IsChange` before asking the user. A
            // true result means the caller may go on with the page switch or exit.
            if (this._currenModel != null)
            {
                this.ShapeStatue();
                return UpdateChecked(isExit);
               
            }
            // With no current board there is nothing to save, so the caller may go on.
            return true;
        }
        private void SaveBb()
        {
            // When `GetSpageSize` returns true, nothing is saved; the user is only told to free
            // space under the application's `BlackBord` folder.
            if (!BlackDataService.Instance.GetSpageSize())
            {
                // `BSaveMethod` goes through the product hook rather than calling `BSave`
                // directly.
                if (this.BSaveMethod())
                {
                    this._logger.Info("保存成功");
                    int pageshapecount = 0;
                    foreach (var item in this._currenModel.Dicpagelist.Keys)
                    {
                        pageshapecount += this._currenModel.Dicpagelist[item].Count;
                    }
                    this._currentCountPgae = this._currenModel.Dicpagelist.Count;
                    this._currentCountShape = pageshapecount;
                    // Only a successful save clears `IsChange`; a failure leaves it set and shows
                    // a message.
                    this._currenModel.IsChange = false;
                }
                else
                {
                    this._logger.Info("保存失败");
                    using (MessageBoxDlg dr = new MessageBoxDlg())
                    {
                        dr.InitialData("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                        dr.ShowDialog();
                    }
                }
                // Runs after success and failure alike, so the next `ShapeStatue` compares against
                // the page and shape counts as they stand now.
                int ishape = 0;
                foreach (var item in this._currenModel.Dicpagelist.Keys)
                {
                    ishape += this._currenModel.Dicpagelist[item].Count;
                }
                this._currentCountPgae = this._currenModel.Dicpagelist.Count;
                this._currentCountShape = ishape;
            }
            else
            {
                using (MessageBoxDlg dr = new MessageBoxDlg())
                {
                    dr.InitialData("空间不足，请删除部分文件："+AppDomain.CurrentDomain.BaseDirectory + "BlackBord", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    dr.ShowDialog();
                }
            }
        }
        private bool BSaveMethod()
        {
            // Asks the global `ProductProject` to invoke the method named "BSave" on this form
            // with no arguments, and converts the returned object to bool.
            return Convert.ToBoolean(DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.InvokeProductMethod(this, "BSave", new object[0]));
        }
        private bool BSave()
        {
            bool flag = false;
            // `_IsOldDataOpen` chooses between the plain and the Ex pair of service calls.
            if (this._IsOldDataOpen)
            {
                this._logger.Info("旧版保存");

                // A board already cached under its ID is updated; otherwise it is saved for the
                // first time.
                if (this._dicbordList.ContainsKey(this._currenModel.ID))
                {
                    flag = BlackDataService.Instance.UpdateBlackData(this._currenModel);
                }
                else
                {
                    // The assignment stores the save result in `flag`. Only on success is the
                    // board marked saved and cached, so a later save of the same board becomes an
                    // update.
                    if (flag = BlackDataService.Instance.SaveBlackData(this._currenModel))
                    {
                     this._currenModel.IsSave = true;
                        this._dicbordList.Add(this._currenModel.ID, this._currenModel);
                        // The title shows the 1-based current page over the page count. For
                        // example, page index 0 of a 3-page board gives "name (1/3)".
                        this.lblbordTile.Text = this._currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._currenModel.Dicpagelist.Count + ")";
                    }
                }
            }
            else
            {
                this._logger.Info("新版保存");
                if (this._dicbordList.ContainsKey(this._currenModel.ID))
                {
                    flag = BlackDataService.Instance.UpdateBlackDataEx(this._currenModel);
                }
                else
                {
                    if (flag = BlackDataService.Instance.SaveBlackDataEx(this._currenModel))
                    {
                        this._currenModel.IsSave = true;
                        this._dicbordList.Add(this._currenModel.ID, this._currenModel);
                        this.lblbordTile.Text = this._currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._currenModel.Dicpagelist.Count + ")";
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Follows the same update-or-first-save logic as the Ex branch of `BSave`, without the
        /// old-data switch or logging.
        /// </summary>
        private bool BSave_zjplatform()
        {
            bool success = false;
            if (this._dicbordList.ContainsKey(this._currenModel.ID))
            {
                success = BlackDataService.Instance.UpdateBlackDataEx(this._currenModel);
            }
 else
            {
                if (success = BlackDataService.Instance.SaveBlackDataEx(this._currenModel))
                {
                    this._currenModel.IsSave = true;
                    this._dicbordList.Add(this._currenModel.ID, this._currenModel);
                    this.lblbordTile.Text = this._currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._currenModel.Dicpagelist.Count + ")";
                }
            }
            return success;
        }
        /// <summary>
        /// 初始化和修改现有的到模型中，设置页数的修改属性
        /// </summary>
        private void ShapeStatue()
        {
            // Rebuilds every model page from the panel lists, then sets `IsChange` when the page
            // count or the total shape count differs from the saved baseline. `IsChange` is never
            // cleared here.
            this.UpdateCurrentPoint();
            int count = 0;
            // Assumes the pages are keyed 0..Count-1 in both `_dicbordPageList` and
            // `_dicbordPanelList`.
            for (int i = 0; i < this._dicbordPageList.Count; i++)
            {
                List<Shape> temList = new List<Shape>();
                foreach (Shape item in this._dicbordPageList[i])
                {
                    // Each stroke is copied into a new `Shape0` with its own point list. The model
                    // therefore does not share stroke objects with the panels after this point.
                    Shape shape = new Shape0();
                    shape.Width = item.Width;
                    shape.Color = item.Color;
                    shape.FrmHeight = item.FrmHeight;
                    shape.FrmWidth = item.FrmWidth;
                    shape._typebrush = item._typebrush;
                    List<Point> templ = new List<Point>();
                    foreach (var point in item._points)
                    {
                        Point p = new Point(point.X, point.Y);
                        templ.Add(p);
                    }
                    shape._points = templ;
                    temList.Add(shape);
                }
                // Existing pages have their shapes and thumbnail replaced. New pages also receive
                // a fresh page ID.
                if (this._currenModel.Dicpagelist.ContainsKey(i))
                {
                    this._currenModel.Dicpagelist[i] = temList;
                    this._currenModel.DicthumImage[i] = this._dicbordPanelList[i].ThumByte;
                }
                else
                {
                    this._currenModel.Dicpagelist.Add(i, temList);
                    this._currenModel.DicpageIDlist.Add(i, Guid.NewGuid().ToString().ToLower().Replace("-", ""));
                    this._currenModel.DicthumImage.Add(i, this._dicbordPanelList[i].ThumByte);
                }
            }
            // Only counts are compared. For example, with a baseline of 2 pages and 5 shapes,
            // adding a third page, or drawing a sixth stroke on 2 pages, sets `IsChange`.
            if (this._currenModel.Dicpagelist.Count != this._currentCountPgae)
            {
                this._currenModel.IsChange = true;
                return;
            }
            else
            {
                foreach (var item in _currenModel.Dicpagelist.Keys)
                {
                    count += _currenModel.Dicpagelist[item].Count;
                }
                if (count != this._currentCountShape)
                    this._currenModel.IsChange = true;
            }
        }
        /// <summary>
        /// 查看数据状态，界面改变或是保存过调用,需要判断当前是否有做过修改操作，作业本数据显示是否为改变状态，如过当前已保存一样要弹出来判断
        /// </summary>
        /// <param name="isExit"></param>
        /// <returns></returns>
        private bool UpdateChecked(bool isExit)
        {
            // A board that is neither changed nor saved, such as a blank new board, needs no
            // prompt. A saved board that is unchanged skips every branch below and returns true.
            if (!this._currenModel.IsChange && !this._currenModel.IsSave)
            {
                return true;
            }
            // OK saves, No discards, and any other result cancels with false. After OK or No, the
            // count baselines are reset to the current model.
            if (this._currenModel.IsChange)
            {
                DialogResult result = new MessageBoxForBb(1, "当前板书内容已经改变,是否保存?") { TopMost = true }.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (!this._currenModel.IsSave)
                    {
                        // An unsaved board needs a name first. If that dialog is cancelled nothing
                        // is saved and the method returns false.
                        MessageBoxForBb dialog = new MessageBoxForBb(3, "新建板书一");
                        dialog.TopMost = true;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            this._currenModel.name = dialog.Tag.ToString();
                            this._logger.Info("开始保存");
                            this.SaveBb();
                            // When the user is not exiting, the newly named board is added through
                            // `AddTempPageToList`.
                            if (!isExit)
                            {
                                this.AddTempPageToList();
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        this.SaveBb();
                    }
                    // Snapshots the page map into `DicpagelistOld`. The keys are copied, but the
                    // page lists themselves are the same objects.
                    this._currenModel.DicpagelistOld.Clear();
                    foreach (var key in this._currenModel.Dicpagelist.Keys)
                    {
                        this._currenModel.DicpagelistOld.Add(key, this._currenModel.Dicpagelist[key]);
                    }
                }
                else if (result == DialogResult.No)
                {
                    // Discarding clears `IsChange` and invokes the clear handler with null sender
                    // and arguments.
                    this._currenModel.IsChange = false;
                    this._frmTool_ClearEvent(null, null);
                    // Restores the pages from the last snapshot when there is one; with no
                    // snapshot the page map is left as it is.
                    if (this._currenModel.DicpagelistOld.Count > 0)
                    {
                        this._currenModel.Dicpagelist.Clear();
                        foreach (var key in this._currenModel.DicpagelistOld.Keys)
                        {
                            this._currenModel.Dicpagelist.Add(key, this._currenModel.DicpagelistOld[key]);
                        }
                    }
                }
                else
                {
                    return false;
                }
                int ishape = 0;
                foreach (var item in this._currenModel.Dicpagelist.Keys)
                {
                    ishape += this._currenModel.Dicpagelist[item].Count;
                }
                this._currentCountPgae = this._currenModel.Dicpagelist.Count;
                this._currentCountShape = ishape;
            }
            return true;
        }
        /// <summary>
        /// 清楚没保存的内容
        /// </summary>
        private void ClearNoSaveContent(TransPanel pnl)
        {
            try
            {
                // Empties the in-progress stroke and redraws before clearing child controls.
                if (pnl.DrawObj != null)
                {
                    pnl.DrawObj.CurrentShape.Clear();
                    pnl.DrawObj.Refresh(null);
                }
                pnl.Controls.Clear();
                // Paints the panel's background colour over its surface with a temporary
                // `Graphics`; the next repaint of the panel draws over it again. Any exception in
                // this method is caught and ignored.
                Graphics g = pnl.CreateGraphics();
                g.Clear(pnl.BackColor);
                g.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
