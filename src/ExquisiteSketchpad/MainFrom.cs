/*
 * Main window of the sketchpad, which switches between a recommended-samples view and a per-user
 * view of saved boards and pages through file tiles in each. Choosing a phase loads its modules
 * from a data file, puts an aggregate module first and binds them to the module combo, whose
 * change handler renders page 1 through CreateRecommendPage; the user view loads date-named groups
 * and renders them through CreateMyPage. Both renderers share _currentNum, _perFileMax, _pageTotal
 * and _module, and the pager buttons they create call back into whichever renderer
 * _currentOperationType selects. Clicking a tile checks that its file exists and hands the path to
 * CommonFuncs.StartJiHeZuoTu, while edit and delete rebuild the user list afterwards. The window
 * has no border, so it paints its own title strip, clips itself with a Region and drags itself
 * through Win32 messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ExquisiteSketchpad.appcode;
using ExquisiteSketchpad.Common;
using ExquisiteSketchpad.controls;
using ExquisiteSketchpad.Controls;
using ExquisiteSketchpad.model;
using ExquisiteSketchpad.params_vo;
using ExquisiteSketchpad.Properties;
using ExquisiteSketchpad.service;
using ExquisiteSketchpad.UserAction.model;
using ExquisiteSketchpad.UserAction.ModelService;
using ExquisiteSketchpad.view;
using log4net;
using Microsoft.Win32;

namespace ExquisiteSketchpad
{
    public partial class MainFrom : Form
    {
        /// <summary>
        /// Which view is active; the pager, focus and maxBtn handlers branch on it to choose
        /// between CreateRecommendPage and CreateMyPage and between the two query boxes.
        /// </summary>
        private OperationType _currentOperationType;
        /// <summary>
        /// True when the active query box holds user text rather than the placeholder; one flag
        /// serves both boxes, so each view switch and module change sets it back to false.
        /// </summary>
        private bool _isHavaKey;
        /// <summary>
        /// The current user's groups, each ModuleModel's Name holding a date string that the
        /// user-view filters parse with Convert.ToDateTime.
        /// </summary>
        private List<ModuleModel> _mySketchpadData = new List<ModuleModel>();
        /// <summary>
        /// Page count, the ceiling of items over _perFileMax; e.g. 20 items at 9 per page give 20 /
        /// 9 = 2, plus 1 for the remainder, so 3 pages.
        /// </summary>
        private int _pageTotal;
        /// <summary>
        /// Placeholder shown in both query boxes; the query handlers compare the trimmed text
        /// against it, so the placeholder itself never becomes a filter.
        /// </summary>
        private readonly String _notice = "请输入关键字(未选择模块默认全部)";
        /// <summary>
        /// Set by a left press in OnMouseDown and consumed by the next OnMouseMove, which starts
        /// the system move loop.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// When true, OnMouseDown ignores presses, so the window cannot be dragged.
        /// </summary>
        private bool ShowAsControl = false;
        /// <summary>
        /// Message and parameters used together in OnMouseMove: sending SC_MOVE + HTCAPTION asks
        /// Windows to move the window as if its caption were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Cell size of one tile in pixels; when maximized, the renderers divide the list panel's
        /// size by these to get columns and rows.
        /// </summary>
        private int _experimentItemUcX = 250;//样例目录控件宽度
        private int _experimentItemUcY = 135;//样例目录控件高度
        /// <summary>
        /// 1-based page number; the pager highlights this number, and the first item shown has
        /// index (_currentNum - 1) * _perFileMax.
        /// </summary>
        private int _currentNum = 1;//当前页码
        /// <summary>
        /// Items on the current page: a full _perFileMax, or the remainder on the last page; e.g.
        /// 20 items, 9 per page, page 3 gives 20 - 18 = 2.
        /// </summary>
        private int _currentFielNum = 9;
        /// <summary>
        /// Items per page: 9 in the normal window, or columns times rows when maximized; e.g. a 785
        /// x 398 panel gives 785 / 250 = 3 columns and 398 / 135 = 2 rows, so 6.
        /// </summary>
        private int _perFileMax = 9;
        /// <summary>
        /// Top offset of every pager button inside pagePnl.
        /// </summary>
        private int _locationY = 15;

        /// <summary>
        /// After cmbPhase_SelectedIndexChanged this holds the aggregate at index 0 followed by the
        /// phase's modules, so cmbModule indexes map directly into it.
        /// </summary>
        private List<ModuleModel> _models = new List<ModuleModel>();//当前版本全部知识点
        /// <summary>
        /// Aggregate module holding every file of every module of the phase.
        /// </summary>
        private ModuleModel _allModel = new ModuleModel();//全部
        /// <summary>
        /// The list the active view pages through; CreateMyPage replaces it with the list it just
        /// rendered, and ResetStatus sets it to null until cmbModule_SelectedIndexChanged assigns
        /// it again.
        /// </summary>
        private ModuleModel _module = new ModuleModel();//模块
        /// <summary>
        /// List last rendered by CreateRecommendPage, possibly a keyword-filtered subset, so pager
        /// clicks page through that result rather than the whole module.
        /// </summary>
        private ModuleModel _recommendPageModel;//推荐样例当前显示的列表
        /// <summary>
        /// Last tip message shown, reused by maxBtn_Click to redraw the empty state after a resize.
        /// </summary>
        private string tipInfo = String.Empty;
        private static ILog _logger = LogManager.GetLogger("MainFrom");

        /// <summary>
        /// Records a start action, builds the designer controls, then loads the button images,
        /// which is skipped when DesignMode is true.
        /// </summary>
        public MainFrom()
        {
            UserActionService.AddUserAction("MainFrom", DateTime.Now, "start_sketchpad",
               new ValueKeyPair("UserId", CommonDefine.UserId));
            InitializeComponent();
            if (!DesignMode) 
            {
                Inital();
                
            }
        }

        /// <summary>
        /// Loads normal, hover, down and selected images for the four picture buttons through
        /// CommonDefine.FromFile; maxBtn gets the normal_* set because InitializeComponent starts
        /// the form maximized, and maxBtn_Click swaps sets on each toggle. Failures are logged and
        /// rethrown, so an image that fails to load aborts construction.
        /// </summary>
        public void Inital()
        {
            try
            {
                addBtn.DownImage = CommonDefine.FromFile("image", "add_selected.png");
                addBtn.HoverImage = CommonDefine.FromFile("image", "add_selected.png");
                addBtn.NormalImage = CommonDefine.FromFile("image", "add_normal.png");
                addBtn.SelectedImage = CommonDefine.FromFile("image", "add_normal.png");

                minBtn.DownImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "min_down.png");
                minBtn.HoverImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "min_over.png");
                minBtn.NormalImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "min_up.png");
                minBtn.SelectedImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "min_up.png");

                maxBtn.DownImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_down.png");
                maxBtn.HoverImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_over.png");
                maxBtn.NormalImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_up.png");
                maxBtn.SelectedImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_up.png");

                closeBtn.DownImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "close_down.png");
                closeBtn.HoverImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "close_over.png");
                closeBtn.NormalImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "close_up.png");
                closeBtn.SelectedImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "close_up.png");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        private void minBtn_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between maximized and normal, switching maxBtn to the icon set for the state it
        /// would switch to next, then re-renders the active view, because the per-page count
        /// depends on the window state.
        /// </summary>
        private void maxBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The page count changes with the window size, so old page numbers would no longer
                // point at the same items; start again from page 1.
                _currentNum = 1;
                if (WindowState == FormWindowState.Maximized)
                {
                    // Leaving the maximized state: show the max_* set, so the button now offers to
                    // maximize again.
                    maxBtn.DownImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "max_down.png");
                    maxBtn.HoverImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "max_over.png");
                    maxBtn.NormalImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "max_up.png");
                    maxBtn.SelectedImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "max_up.png");
                    WindowState = FormWindowState.Normal;
                    StartPosition = FormStartPosition.CenterScreen;

                    // The renderers below recompute _perFileMax themselves, using 9 for a window
                    // that is not maximized.
                    var widthCount = flpFiles.Width / _experimentItemUcX;
                    var heightCount = flpFiles.Height /_experimentItemUcY;
                    _perFileMax = widthCount*heightCount;
                }
                else
                {
                    maxBtn.DownImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_down.png");
                    maxBtn.HoverImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_over.png");
                    maxBtn.NormalImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_up.png");
                    maxBtn.SelectedImage = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}common", "normal_up.png");
                    
                    WindowState = FormWindowState.Maximized;
                    _perFileMax =9;
                }
 
                // Redraws the current list, or the last tip when _module has no files; ShowTipInfo
                // empties _module's list, so a view that showed a tip shows it again after the
                // toggle.
                if (_currentOperationType == OperationType.My)
                {
                    if (_module.FileModels.Count > 0)
                    {
                        CreateMyPage(_module);
                    }
                    else
                    {
                        ShowTipInfo(tipInfo);
                    }
                }
                else if (_currentOperationType == OperationType.Recommend)
                {
                    if (_module.FileModels.Count > 0)
                    {
                        // Called with no argument, so the page is built from _module's full list
                        // rather than a keyword-filtered _recommendPageModel.
                        CreateRecommendPage();
                    }
                    else
                    {
                        ShowRecTipInfo(tipInfo);
                    }
                }
                // Splits the filter bars again to fit the new panel width.
                DefaultControlsWidth();

            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the module list for the chosen phase: index 0 reads CommonDefine.PrimaryFile and
        /// index 1 reads CommonDefine.JuniorFile; any other index, such as -1, leaves only the
        /// aggregate in _models.
        /// </summary>
        private void cmbPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                #region 学段改变重新加载知识点数据
                ResetStatus();
                _models.Clear();
                var list = new List<FileModel>();
                // A fresh aggregate each time, so files from the previous phase are not carried
                // over.
                _allModel = new ModuleModel { Name = "全部", FileModels = list };
                if (cmbPhase.SelectedIndex == 0)
                    _models = new CommonService().GetSketchpadData(CommonDefine.PrimaryFile);
                else if (cmbPhase.SelectedIndex == 1)
                    _models = new CommonService().GetSketchpadData(CommonDefine.JuniorFile);
                
                // Copies every file of every module into the aggregate; a file listed in two
                // modules appears twice.
                foreach (var vo in _models)
                {
                    foreach (var voFileModel in vo.FileModels)
                    {
                        _allModel.FileModels.Add(voFileModel);
                    }
                }
                // Inserting after the copy loop keeps the aggregate out of its own file list and
                // puts it first in the combo.
                _models.Insert(0, _allModel);
                // Binding and then setting SelectedIndex to 0 runs cmbModule_SelectedIndexChanged,
                // which renders page 1 of the aggregate.
                cmbModule.DataSource = _models;
                cmbModule.ValueMember = "Name";
                cmbModule.DisplayMember = "Name";
                cmbModule.SelectedIndex = 0;
                #endregion
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Restores the placeholder in txtQuery, clears the paging state and renders page 1 of the
        /// chosen module.
        /// </summary>
        private void cmbModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Text fires txtQuery_TextChanged, which sets _isHavaKey to true; the flag
                // is cleared after this, so the placeholder is not taken as a keyword.
                txtQuery.Text = _notice;
                txtQuery.Font = new Font("宋体", 11.0F, FontStyle.Italic);
                txtQuery.ForeColor = Color.Gray;
                _isHavaKey = false;
                ResetStatus();
                var index = cmbModule.SelectedIndex;
                // SelectedIndex can be -1 while the data source is being replaced; fall back to
                // the aggregate at index 0.
                if (index < 0)
                {
                    index = 0;
                }
                _module = _models[index];
                flpFiles.Controls.Clear();
                pagePnl.Controls.Clear();
                CreateRecommendPage(_module);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// The page number comes from the clicked button's ThumbnailText; clicking the page already
        /// shown does nothing, otherwise the active renderer rebuilds the grid and the pager.
        /// </summary>
        private void number_Click(object sender, EventArgs e)
        {
            try
            {
                var number = (NumberUc)sender;
                if (_currentNum == Convert.ToInt32(number.ThumbnailText))
                {
                    return;
                }
                _currentNum = Convert.ToInt32(number.ThumbnailText);
                if (_currentOperationType == OperationType.Recommend)
                {
                    CreateRecommendPage(_recommendPageModel);
                }
                else
                {
                    CreateMyPage(_module);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// There is no bound check here; the renderers disable the next button on the last page,
        /// which keeps _currentNum within the page range.
        /// </summary>
        private void nextPage_Click(object sender, EventArgs e)
        {
            try
            {
                _currentNum += 1;
                if (_currentOperationType == OperationType.Recommend)
                {
                    CreateRecommendPage(_recommendPageModel);
                }
                else
                {
                    CreateMyPage(_module);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Relies on the renderers disabling the previous button on page 1.
        /// </summary>
        private void prePage_Click(object sender, EventArgs e)
        {
            try
            {
                _currentNum -= 1;
                if (_currentOperationType == OperationType.Recommend)
                {
                    CreateRecommendPage(_recommendPageModel);
                }
                else
                {
                    CreateMyPage(_module);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 重置参数
        /// </summary>
        public void ResetStatus()
        {
            // Sets _perFileMax to 0, which the renderers replace before they divide by it; callers
            // assign _module before the next render reads it, as cmbModule_SelectedIndexChanged
            // does right after.
            _currentNum = 1;
            _currentFielNum = 0;
            _pageTotal = 0;
            _module = null;
            _perFileMax = 0;
        }

        /// <summary>
        /// 创建推荐样例分页
        /// </summary>
        public void CreateRecommendPage(ModuleModel model = null)
        {
            try
            {
                pagePnl.Visible = true;
                // Falls back to _module's list when no model or no file list is given; the new
                // ModuleModel shares that list and does not copy it.
                var module = new ModuleModel();
                if (model != null && model.FileModels != null)
                {
                    module.FileModels = model.FileModels;
                }
                else
                {
                    module.FileModels = _module.FileModels;
                }
                // Remembered, so number_Click, nextPage_Click and prePage_Click page through this
                // same list.
                _recommendPageModel = module;
                flpFiles.Controls.Clear();
                pagePnl.Controls.Clear();

                // Maximized fits as many 250 x 135 cells as the list panel holds; otherwise a
                // fixed 9.
                if (WindowState == FormWindowState.Maximized)
                {
                    var widthCount = flpFiles.Width / _experimentItemUcX;
                    var heightCount = flpFiles.Height / _experimentItemUcY;
                    _perFileMax = widthCount * heightCount;
                }
                else
                {
                    _perFileMax = 9;
                }
                
                // Ceiling division: e.g. 10 files at 9 per page give 1, plus 1 for the remainder,
                // so 2 pages; an empty list gives 0 pages.
                _pageTotal = module.FileModels.Count/_perFileMax;
                if (module.FileModels.Count%_perFileMax != 0)
                {
                    _pageTotal++;
                }

                // Centers the pager, reserving 132 pixels for the two arrows and 33 per number;
                // e.g. a 791-wide panel with 3 pages starts at (791 - 132 - 99) / 2 = 280.
                var pageX = (pagePnl.Width - 132 - 33*_pageTotal)/2;
                var prePage = new PageControlUc();
                // The previous button is disabled on the first page.
                if (_currentNum == 1)
                {
                    prePage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "pre_disabled.png");
                    prePage.Enabled = false;
                }
                else
                {
                    prePage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "pre_usable.png");
                    prePage.Enabled = true;
                }
                prePage.Location = new Point(pageX, _locationY);
                prePage.Click += prePage_Click;
                pagePnl.Controls.Add(prePage);
                pageX += 66;

                // One button per page, with the image of the current page marked selected; each
                // button reports its number back through number_Click.
                for (int i = 0; i < _pageTotal; i++)
                {
                    var number = new NumberUc();
                    number.ThumbnailText = (i + 1).ToString();
                    if (i == _currentNum - 1) number.thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "number_selected.png");
                    else number.thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "number_normal.png");
                    number.Location = new Point(pageX, _locationY);
                    number.Click += number_Click;
                    pageX += 33;
                    pagePnl.Controls.Add(number);
                }

                var nextPage = new PageControlUc();
                // The next button is disabled when the page shown is the last one.
                if (_pageTotal == _currentNum)
                {
                    nextPage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "next_disabled.png");
                    nextPage.Enabled = false;
                }
                else
                {
                    nextPage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "next_usable.png");
                    nextPage.Enabled = true;
                }
                nextPage.Location = new Point(pageX, _locationY);
                nextPage.Click += nextPage_Click;
                pagePnl.Controls.Add(nextPage);
                // A full page unless fewer items remain; e.g. 20 files on page 3 at 9 per page
                // leave 20 - 18 = 2.
                if (module.FileModels.Count - (_currentNum - 1) * _perFileMax > _perFileMax)
                {
                    _currentFielNum = _perFileMax;
                }
                else
                {
                    _currentFielNum = module.FileModels.Count - (_currentNum - 1) * _perFileMax;
                }

                // Index of the first item of this page, e.g. 18 on page 3 at 9 per page.
                var fileCount = (_currentNum - 1) * _perFileMax;
                for (int i = 0; i < _currentFielNum; i++)
                {
                    // Each tile carries the file's Name as its caption and its Key, which uc_Click
                    // joins to the phase's folder to open the file.
                    var uc = new ExperimentItemUc();
                    uc.ThumbnailText = module.FileModels[fileCount].Name;
                    uc.Key = module.FileModels[fileCount].Key;
                    uc.Click += uc_Click;
                    flpFiles.Controls.Add(uc);
                    fileCount++;
                }
                // One page, or none, needs no pager.
                if (_pageTotal<2)
                {
                    pagePnl.Visible = false;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 打开推荐样例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void uc_Click(object sender, EventArgs e)
        {
            // Opens a recommended sample: a tile without a Key is ignored, and the path is the Key
            // under CommonDefine.PrimaryFunction for phase index 0 and under
            // CommonDefine.JuniorFunction otherwise.
            try
            {
                var item = sender as ExperimentItemUc;
                if (item == null || item.Key == null ||string.IsNullOrEmpty(item.Key))
                {
                    return;
                }
                UserActionService.AddUserAction("uc_Click", DateTime.Now, "open_sketcapad",
                    new ValueKeyPair("UserId", CommonDefine.UserId),
                    new ValueKeyPair("画板类型", "推荐样例"),
                    new ValueKeyPair("文件名称", item.ThumbnailText));
                string filePath = "";
                if (cmbPhase.SelectedIndex == 0)
                {
                    filePath = Path.Combine(CommonDefine.PrimaryFunction, item.Key);
                }
                else
                {
                    filePath = Path.Combine(CommonDefine.JuniorFunction, item.Key);
                }
                // A missing file only shows a message; nothing is launched.
                if(!File.Exists(filePath))
                {
                    MessageBox.Show("文件不存在！");
                    return;
                }
                // Passes the form's handle, the file path, the preview constant and the window
                // title to the launcher.
                CommonFuncs.StartJiHeZuoTu(Handle,filePath,CommonDefine.LlhbModelPriview, "玲珑画板" ,"E:\\working\\V4Tool\\bin\\Debug\\image\\page\\number_selected.png");
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 添加新的画板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addBtn_Click(object sender, EventArgs e)
        {
            // Shows the new-board dialog modally; once it closes, the user view is reloaded from
            // the user's data file and rebuilt with the date filter, or, from the recommend view,
            // the form switches to the user view, which loads the data itself.
            try
            {
                UserActionService.AddUserAction("addBtn_Click", DateTime.Now, "click_new_sketchpad",
                    new ValueKeyPair("UserId", CommonDefine.UserId));
                // null opens the dialog for a new board; btnEdit_Click passes an existing
                // FileModel instead.
                var exq = new NewExquisiteSketchpad(null);
                exq.ShowDialog();
                if (_currentOperationType == OperationType.My)
                {
                    _mySketchpadData = new CommonService().GetSketchpadData(CommonDefine.GetMyFileByUserId());
                    CreateMyPage();
                }
                else
                {
                    btnMyDrawingBoard_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 推荐样例查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void queryBtn_Click(object sender, EventArgs e)
        {
            // Filters the current module's files by a substring match on Name, keeping the whole
            // list when the box is empty or shows the placeholder; the page goes back to 1, and an
            // empty result shows the no-result tip instead of a grid.
            try
            {
                UserActionService.AddUserAction("queryBtn_Click", DateTime.Now, "search_recommend_sketcapad",
                 new ValueKeyPair("UserId", CommonDefine.UserId),
                 new ValueKeyPair("学段", cmbPhase.Text),
                 new ValueKeyPair("知识点", cmbModule.Text),
                 new ValueKeyPair("关键字", txtQuery.Text.Trim()));
                var module = new ModuleModel();
                // Both sides are trimmed before comparing, so the placeholder never filters the
                // list; string.Contains matches case-sensitively.
                if (!string.IsNullOrEmpty(txtQuery.Text.Trim()) && txtQuery.Text.Trim() != _notice.Trim())
                    module.FileModels = _module.FileModels.Where(vo => vo.Name.Contains(txtQuery.Text.Trim())).ToList();
                else
                    module.FileModels = _module.FileModels;
                _currentNum = 1;
                if (module.FileModels.Count > 0)
                {
                    CreateRecommendPage(module);
                }
                else
                {
                    tipInfo = "没有搜索到内容，请尝试其他关键词试试";
                    ShowRecTipInfo(tipInfo);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Wires the placeholder behaviour for both query boxes, shows the recommend view, sizes
        /// the filter bars and starts uploading stored user actions on a background thread.
        /// </summary>
        private void MainFrom_Load(object sender, EventArgs e)
        {
            _logger.Info("=============================启动玲珑画板=================================");
            UserActionService.AddUserAction("MainFrom_Load", DateTime.Now, "search_recommend_sketcapad",
                new ValueKeyPair("UserId", CommonDefine.UserId));
            // Changing the index from -1 to 0 runs cmbPhase_SelectedIndexChanged, which loads the
            // modules and renders the first recommend page.
            cmbPhase.SelectedIndex = 0;

            // GotFocus clears the placeholder and LostFocus restores it; both handlers choose the
            // box by _currentOperationType, not by sender.
            txtQuery.GotFocus += Query_GotFocus;
            txtQuery.LostFocus += txtQuery_Focus;
            // The handler is detached while the placeholder is written, so txtQuery_TextChanged
            // does not mark it as a keyword.
            txtQuery.TextChanged -= txtQuery_TextChanged;
            txtQuery.Text = _notice;
            txtQuery.TextChanged += txtQuery_TextChanged;
            txtQuery.Font = new Font("宋体", 11.0F, FontStyle.Italic);
            txtQuery.ForeColor = Color.Gray;
            // The index is already 0, so this raises no second change event and does not reload.
            cmbPhase.SelectedIndex = 0;

            myTxtQuery.GotFocus += Query_GotFocus;
            myTxtQuery.LostFocus += txtQuery_Focus;
            myTxtQuery.TextChanged -= myTxtQuery_TextChanged;
            myTxtQuery.Text = _notice;
            myTxtQuery.TextChanged += myTxtQuery_TextChanged;
            myTxtQuery.Font = new Font("宋体", 11.0F, FontStyle.Italic);
            myTxtQuery.ForeColor = Color.Gray;

            btnRecommend.Image = Resources.recommend_selected;
            btnMyDrawingBoard.Image = Resources.drawingboard_normal;
            pnlRecommend.Visible = true;
            pnlRecommend.Location = new Point(75,130);
            pnlMyDrawingBoard.Visible = false;


            DefaultControlsWidth();

            // The worker has no completion handler; bgWorker_DoWork catches and logs its own
            // errors.
            BackgroundWorker doWork = new BackgroundWorker();
            doWork.DoWork += bgWorker_DoWork;
            doWork.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls; an exception is logged and not
        /// rethrown.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                UserActionService.UploadLocalFile();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
            }
          
        }

        /// <summary>
        /// LostFocus handler for both boxes: when the active view's box is left empty it gets the
        /// placeholder back in gray italics, with TextChanged detached so _isHavaKey stays false.
        /// </summary>
        public void txtQuery_Focus(object sender, EventArgs e)
        {
            try
            {
                if (_currentOperationType == OperationType.My)
                {
                    if (string.IsNullOrEmpty(myTxtQuery.Text))
                    {
                        myTxtQuery.TextChanged -= myTxtQuery_TextChanged;
                        myTxtQuery.Text = _notice;
                        myTxtQuery.TextChanged += myTxtQuery_TextChanged;
                        myTxtQuery.Font = new Font("宋体", 11.0F, FontStyle.Italic);
                        myTxtQuery.ForeColor = Color.Gray;
                    }
                }
                else if (_currentOperationType == OperationType.Recommend)
                {
                    if (string.IsNullOrEmpty(txtQuery.Text))
                    {
                        txtQuery.TextChanged -= txtQuery_TextChanged;
                        txtQuery.Text = _notice;
                        txtQuery.TextChanged += txtQuery_TextChanged;
                        txtQuery.Font = new Font("宋体", 11.0F, FontStyle.Italic);
                        txtQuery.ForeColor = Color.Gray;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// On focus, real text (_isHavaKey true) is selected so typing replaces it, while the
        /// placeholder is cleared; either way the font turns regular black.
        /// </summary>
        public void Query_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (_currentOperationType == OperationType.My)
                {
                    if (_isHavaKey)
                    {
                        myTxtQuery.SelectAll();
                        myTxtQuery.Font = new Font("宋体", 11.0F, FontStyle.Regular);
                        myTxtQuery.ForeColor = Color.Black;
                    }
                    else
                    {
                        myTxtQuery.TextChanged -= myTxtQuery_TextChanged;
                        myTxtQuery.Text = string.Empty;
                        myTxtQuery.TextChanged += myTxtQuery_TextChanged;
                        myTxtQuery.Font = new Font("宋体", 11.0F, FontStyle.Regular);
                        myTxtQuery.ForeColor = Color.Black;
                    }
                }
                else if (_currentOperationType == OperationType.Recommend)
                {
                    if (_isHavaKey)
                    {
                        txtQuery.SelectAll();
                        txtQuery.Font = new Font("宋体", 11.0F, FontStyle.Regular);
                        txtQuery.ForeColor = Color.Black;
                    }
                    else
                    {
                        txtQuery.TextChanged -= txtQuery_TextChanged;
                        txtQuery.Text = string.Empty;
                        txtQuery.TextChanged += txtQuery_TextChanged;
                        txtQuery.Font = new Font("宋体", 11.0F, FontStyle.Regular);
                        txtQuery.ForeColor = Color.Black;
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Enter runs the same query as the button.
        /// </summary>
        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    queryBtn_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Text that is empty after trimming counts as no key; the placeholder counts as a key,
        /// which is why code that writes it detaches this handler first.
        /// </summary>
        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtQuery.Text != null && string.IsNullOrEmpty(txtQuery.Text.Trim()))
                {
                    _isHavaKey = false;
                }
                else
                {
                    _isHavaKey = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Switches to the recommend view and reloads phase index 0 from its data file.
        /// </summary>
        private void btnRecommend_Click(object sender, EventArgs e)
        {
            try
            {
                UserActionService.AddUserAction("btnRecommend_Click", DateTime.Now, "check_recommend_sketcapad",
                new ValueKeyPair("UserId", CommonDefine.UserId));
                _isHavaKey = false;
                _currentOperationType = OperationType.Recommend;
                btnRecommend.Image = Resources.recommend_selected;
                btnMyDrawingBoard.Image = Resources.drawingboard_normal;
                pnlMyDrawingBoard.Visible = false;
                pnlRecommend.Visible = true;
                pnlRecommend.Location = new Point(75, 130);
                // Going to -1 with the handler detached and back to 0 with it attached always
                // raises a change event, so the reload runs even when index 0 was already
                // selected.
                cmbPhase.SelectedIndexChanged -= cmbPhase_SelectedIndexChanged;
                cmbPhase.SelectedIndex = -1;
                cmbPhase.SelectedIndexChanged += cmbPhase_SelectedIndexChanged;
                cmbPhase.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Switches to the user view with a default range from one year ago to today, loads the
        /// user's groups and renders page 1, or shows a tip when there are none.
        /// </summary>
        private void btnMyDrawingBoard_Click(object sender, EventArgs e)
        {
            UserActionService.AddUserAction("btnMyDrawingBoard_Click", DateTime.Now, "check_my_sketcapad",
                new ValueKeyPair("UserId", CommonDefine.UserId));
            dateStart.Value = DateTime.Now.AddYears(-1).Date;
            dateEnd.Value = DateTime.Now.Date;
            _isHavaKey = false;
            _currentOperationType = OperationType.My;
            btnRecommend.Image = Resources.recommend_normal;
            btnMyDrawingBoard.Image = Resources.drawingboard_selected;
            // Removing before adding leaves exactly one subscription, however often the view is
            // entered.
            myTxtQuery.TextChanged -= myTxtQuery_TextChanged;
            myTxtQuery.TextChanged += myTxtQuery_TextChanged;

            pnlMyDrawingBoard.Visible = true;
            pnlRecommend.Visible = false;
            _mySketchpadData = new CommonService().GetSketchpadData(CommonDefine.GetMyFileByUserId());
            if (_mySketchpadData != null && _mySketchpadData.Count>0)
            {
                _currentNum = 1;
                CreateMyPage();
            }
            else
            {
                tipInfo = "请看看老师们的推荐样例，自己试一试";
                ShowTipInfo(tipInfo);
            }
            btnMyDrawingBoard.Focus();
        }

        private void myQueryBtn_Click(object sender, EventArgs e)
        {
            // sender and e are not used, which lets btnDelete_Click call this with nulls to run
            // the current filter again.
            var startTime = dateStart.Value;
            // The end keeps only its date, so the bound is midnight of that day; a group whose
            // name parses to that midnight still passes the <= test.
            var endTime = dateEnd.Value.Date;
            var key = myTxtQuery.Text.Trim();
            UserActionService.AddUserAction("myQueryBtn_Click", DateTime.Now, "search_my_sketcapad",
                new ValueKeyPair("UserId", CommonDefine.UserId),
                new ValueKeyPair("起始时间", startTime.ToString()),
                new ValueKeyPair("截止时间", endTime.ToString()),
                new ValueKeyPair("关键字", key));
             var module = new ModuleModel();
            module.FileModels = new List<FileModel>();
            if (_mySketchpadData == null)
            {
                return;
            }
            // A group is kept when its date lies in the range; within it, files whose Name
            // contains the key are taken, or all files when the key is empty or the placeholder.
            foreach (var vo in _mySketchpadData)
            {
                // Group names must parse as dates; Convert.ToDateTime throws otherwise, and this
                // handler has no catch.
                if (Convert.ToDateTime(vo.Name) >= startTime
                    && Convert.ToDateTime(vo.Name) <= endTime)
                {
                    foreach (var voFileModel in vo.FileModels)
                    {
                        if (!string.IsNullOrEmpty(key) && key != _notice.Trim())
                        {
                            if (voFileModel.Name.Contains(key))
                            {
                                module.FileModels.Add(voFileModel);
                            }
                        }
                       
                        else
                        {
                            module.FileModels.Add(voFileModel);
                        }
                    }
                }
            }
            _currentNum = 1;
            if (module.FileModels.Count > 0)
            {
                CreateMyPage(module);
            }
            else
            {
                tipInfo = "没有搜索到内容，请尝试其他关键词试试";
                ShowTipInfo(tipInfo);
            }
        }

        /// <summary>
        /// 创建个人画板分页
        /// </summary>
        public void CreateMyPage(ModuleModel module = null)
        {
            pagePnl.Visible = true;
            pagePnl.Controls.Clear();
            var totalFile = 0;
            var myModule = new ModuleModel();
            myModule.FileModels = new List<FileModel>();
            // With no module, the list is rebuilt from every group inside the date range, ignoring
            // the keyword box; a module that is passed in is paged as it is.
            if (module == null)
            {
                var startTime = dateStart.Value;
                var endTime = dateEnd.Value.Date;
                foreach (var vo in _mySketchpadData)
                {
                    if (Convert.ToDateTime(vo.Name) >= startTime
                        && Convert.ToDateTime(vo.Name) <= endTime)
                    {

                        totalFile += vo.FileModels.Count;
                        foreach (var voFileModel in vo.FileModels)
                        {
                            myModule.FileModels.Add(voFileModel);
                        }
                    }
                }
            }
            else
            {
                totalFile = module.FileModels.Count;
                myModule.FileModels = module.FileModels;
            }
            flpMyFiles.Controls.Clear();

            if (WindowState == FormWindowState.Maximized)
            {
                var widthCount = flpMyFiles.Width / _experimentItemUcX;
                var heightCount = flpMyFiles.Height / _experimentItemUcY;
                _perFileMax = widthCount * heightCount;
            }
            else
            {
                _perFileMax = 9;
            }

            _pageTotal = totalFile/ _perFileMax;
            if (totalFile % _perFileMax != 0)
            {
                _pageTotal++;
            }

            // Centered like the recommend pager, but measured against pnlMyDrawingBoard's width.
            var pageX = (pnlMyDrawingBoard.Width - 132 - 33 * _pageTotal) / 2;
            var prePage = new PageControlUc();
            if (_currentNum == 1)
            {
                prePage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "pre_disabled.png");
                prePage.Enabled = false;
            }
            else
            {
                prePage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "pre_usable.png");
                prePage.Enabled = true;
            }
            prePage.Location = new Point(pageX, _locationY);
            prePage.Click += prePage_Click;
            pagePnl.Controls.Add(prePage);
            pageX += 66;

            for (int i = 0; i < _pageTotal; i++)
            {
                var number = new NumberUc();
                number.ThumbnailText = (i + 1).ToString();
                if (i == _currentNum - 1) number.thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "number_selected.png");
                else number.thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "number_normal.png");
                number.Location = new Point(pageX, _locationY);
                number.Click += number_Click;
                pageX += 33;
                pagePnl.Controls.Add(number);
            }

            var nextPage = new PageControlUc();
            if (_pageTotal == _currentNum)
            {
                nextPage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "next_disabled.png");
                nextPage.Enabled = false;
            }
            else
            {
                nextPage.Thumbnail = CommonDefine.FromFile($"image{ Path.DirectorySeparatorChar}page", "next_usable.png");
                nextPage.Enabled = true;
            }
            nextPage.Location = new Point(pageX, _locationY);
            nextPage.Click += nextPage_Click;
            pagePnl.Controls.Add(nextPage);
            if (totalFile - (_currentNum - 1) * _perFileMax > _perFileMax)
            {
                _currentFielNum = _perFileMax;
            }
            else
            {
                _currentFielNum = totalFile - (_currentNum - 1) * _perFileMax;
            }

            var fileCount = (_currentNum - 1) * _perFileMax;
            for (int i = 0; i < _currentFielNum; i++)
            {
                // These tiles also expose edit and delete buttons, whose handlers reach the tile
                // through the button's Parent.
                var uc = new MyExperimentItemUc();
                uc.ThumbnailText = myModule.FileModels[fileCount].Name;
                uc.Key = myModule.FileModels[fileCount].Key;
                uc.Click += myUc_Click;
                uc.btnDelete.Click += btnDelete_Click;
                uc.btnEdit.Click += btnEdit_Click;
                flpMyFiles.Controls.Add(uc);
                fileCount++;
            }
            // Kept so pager clicks and maxBtn_Click redraw this same list.
            _module = myModule;
            if (_pageTotal<2)
            {
                pagePnl.Visible = false;
            }
            
        }

        /// <summary>
        /// Opens one of the user's boards: the path is Key combined with CommonDefine.App, and a
        /// missing file shows a message instead.
        /// </summary>
        private void myUc_Click(object sender, EventArgs e)
        {
            var item = sender as MyExperimentItemUc;
            if (item == null || item.Key == null|| string.IsNullOrEmpty(item.Key))
            {
                return;
            }
            UserActionService.AddUserAction("uc_Click", DateTime.Now, "open_sketcapad",
                new ValueKeyPair("UserId", CommonDefine.UserId),
                new ValueKeyPair("画板类型", "我的画板"),
                new ValueKeyPair("文件名称", item.ThumbnailText));
            var filePath = Path.Combine(CommonDefine.App, item.Key);
            if (!File.Exists(filePath))
            {
                MessageBox.Show("文件不存在！");
                return;
            }
            CommonFuncs.StartJiHeZuoTu(Handle, filePath, CommonDefine.LlhbModelPriview, "玲珑画板", "");
        }

        /// <summary>
        /// Finds the first file whose Name equals the tile caption across all groups, opens the
        /// editor on it, then reloads the data and rebuilds the date-filtered list, which drops any
        /// keyword filter; when no name matches, the dialog gets a new, empty FileModel.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            var fileModel = new FileModel();
            var pictureButton = (sender as PictureButton);
            var experimentItemUc = (pictureButton.Parent as MyExperimentItemUc);
            var name = experimentItemUc.ThumbnailText;
            foreach (var vo in _mySketchpadData)
            {
                // break leaves only the inner loop; the found flag ends the outer one.
                bool found = false;
                foreach (var candidate in vo.FileModels)
                {
                    if (candidate.Name.Equals(name))
                    {
                        fileModel = candidate;
                        found = true;
                        UserActionService.AddUserAction("btnEdit_Click", DateTime.Now, "modify_my_sketcapad",
                           new ValueKeyPair("UserId", CommonDefine.UserId),
                           new ValueKeyPair("文件名称", name));
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            // The Text set here becomes the dialog's title.
            var exq = new NewExquisiteSketchpad(fileModel) { Text = "编辑画板" };

            exq.ShowDialog();
            _mySketchpadData = new CommonService().GetSketchpadData(CommonDefine.GetMyFileByUserId());
            CreateMyPage();
        }

        /// <summary>
        /// After confirmation, removes the first file with the tile's name from its group, deletes
        /// the file at its Key path when it exists, and removes the group once it is empty.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var pictureButton = (sender as PictureButton);
            var experimentItemUc = (pictureButton.Parent as MyExperimentItemUc);
            var name = experimentItemUc.ThumbnailText;
            if (MessageBox.Show("确定要删除画板？", "删除确认", MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                foreach (var vo in _mySketchpadData)
                {
                    bool found = false;
                    foreach (var fileModel in vo.FileModels)
                    {
                        if (fileModel.Name.Equals(name))
                        {
                            // Removing from a list inside its own foreach works only because both
                            // loops break right after; another iteration would throw.
                            vo.FileModels.Remove(fileModel);
                            if (File.Exists(fileModel.Key))
                            {
                                File.Delete(fileModel.Key);
                            }
                            if (vo.FileModels.Count == 0)
                            {
                                // The same holds for the outer list: the break below ends both
                                // loops before it is enumerated again.
                                _mySketchpadData.Remove(vo);
                            }
                            found = true;
                            UserActionService.AddUserAction("btnDelete_Click", DateTime.Now, "delete_my_sketcapad",
                                new ValueKeyPair("UserId", CommonDefine.UserId),
                                new ValueKeyPair("文件名称", name));
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                // Saves all groups; the view is refreshed through the current filter only when the
                // save reports success.
                if (new CommonService().SaveSketchpadData(CommonDefine.GetMyFileByUserId(), _mySketchpadData))
                {
                    myQueryBtn_Click(null, null);
                }
                btnMyDrawingBoard.Focus();
            }

        }

        private void myTxtQuery_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(myTxtQuery.Text))
            {
                _isHavaKey = false;
            }
            else
            {
                _isHavaKey = true;
            }
        }

        /// <summary>
        /// Clips the window to a rectangle whose height leaves out CommonDefine.TaskbarHeight, then
        /// paints a 30-pixel title strip and the form's Text in white at (15, 5).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                if (Width < 0 || Height < 0) return;
                e.Graphics.InterpolationMode = InterpolationMode.Low;

                var path = CreatePath(Width, Height - CommonDefine.TaskbarHeight);
                // Region is reassigned on every paint, so it follows size changes.
                Region = new Region(path);
                // The strip starts at -1 and is 2 pixels wider than the form, so no edge column is
                // left unpainted; both gradient stops use the same color, so it fills solid.
                var rect = new Rectangle(-1, -1, Width + 2, 30);
                using (Brush bkBrush = new LinearGradientBrush(rect, ColorTranslator.FromHtml("#474246"), ColorTranslator.FromHtml("#474246"), 90f))
                    e.Graphics.FillRectangle(bkBrush, rect);
                using (Brush b = new SolidBrush(Color.FromArgb(255, 255, 255)))
                    e.Graphics.DrawString(Text, new Font("微软雅黑", 10F, FontStyle.Regular), b, new Point(15, 5));
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Releasing mouse capture and sending SC_MOVE + HTCAPTION makes Windows run its own move
        /// loop, dragging the form as if by its caption; the flag is cleared, so this happens once
        /// per press.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);

                if (isMouseDown)
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                    isMouseDown = false;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Win32 imports; ReleaseCapture and SendMessage carry out the drag in OnMouseMove.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// A left press arms dragging only when the window is not maximized and ShowAsControl is
        /// false.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    return;
                }
                if (ShowAsControl)
                {
                    return;
                }
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }

        }

        /// <summary>
        /// Disarms dragging when the button is released without moving.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
                isMouseDown = false;
        }

        /// <summary>
        /// Rectangle from (0, 0) to (width, height) as a polygon; OnPaint turns it into the window
        /// Region.
        /// </summary>
        private static GraphicsPath CreatePath(int width, int height)
        {
            Point[] points = new List<Point>
            {
                new Point(0, 0),
                new Point(width , 0),
                new Point(width , height),
                new Point(0, height)
            }.ToArray();
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);
            return path;
        }

        /// <summary>
        /// Builds the empty-state label: text aligned to the bottom centre by default, with the 142
        /// x 140 tip picture centred horizontally and 40 pixels above the bottom edge; e.g. width
        /// 785 and height 199 put the picture at ((785 - 142) / 2, 199 - 180) = (321, 19).
        /// </summary>
        private Label getInfoLabel(String tipInfo, Color color, int height = 200, int width = 800, float fontSize= 16,ContentAlignment align = ContentAlignment.BottomCenter)
        {
            try
            {
                var label = new Label();
                var pic = new PictureBox
                {
                    Width = 142,
                    Height = 140,
                    Location = new Point((width - 142)/2, height - 140 - 40),
                    Image = Resources.tip
                };
                label.Controls.Add(pic);
                label.Text = tipInfo;
                label.Height = height;
                label.Width = width;
                label.ForeColor = color;
                label.Font = new Font("宋体", fontSize);
                label.TextAlign = align;
                return label;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 推荐样例中显示提示
        /// </summary>
        /// <param name="tipInfo"></param>
        private void ShowRecTipInfo(String tipInfo)
        {
            // Replaces the recommend grid and its pager with a tip label as wide as the grid and
            // half as tall.
            try
            {
                pagePnl.Controls.Clear();
                flpFiles.Controls.Clear();
                var width = flpFiles.Width;
                var height = flpFiles.Height/2;
                var label = getInfoLabel(tipInfo, Color.Gray,height,width);
                flpFiles.Controls.Add(label);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 在 我的画板 中显示提示
        /// </summary>
        /// <param name="tipInfo"></param>
        private void ShowTipInfo(String tipInfo)
        {
            // Does the same for the user view, and also empties _module's file list, so
            // maxBtn_Click later sees zero files and redraws the tip rather than a grid.
            try
            {
                pagePnl.Controls.Clear();
                flpMyFiles.Controls.Clear();
                _module.FileModels.Clear();
                var width = flpMyFiles.Width;
                var height = flpMyFiles.Height / 2;
                var label = getInfoLabel(tipInfo, Color.Gray, height, width);
                flpMyFiles.Controls.Add(label);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 默认控件宽度
        /// </summary>
        private void DefaultControlsWidth()
        {
            DefaultRecommandControlsWidth();
            DefaultMyControlsWidth();
        }

        /// <summary>
        /// 推荐样例中控件宽度
        /// </summary>
        private void DefaultRecommandControlsWidth()
        {
            // Splits the bar width, minus the query button, as 1/5, 1/5 and 2/5, leaving the last
            // fifth for margins; e.g. 785 - 70 = 715 gives 143, 143 and 286.
            try
            {
                var allWidth = flowLayoutPanel1.Width - queryBtn.Width;
                cmbPhase.Width = allWidth / 5;
                cmbModule.Width = allWidth / 5;
                txtQuery.Width = allWidth * 2 / 5;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 我的画板中控件宽度
        /// </summary>
        private void DefaultMyControlsWidth()
        {
            // Same split, with half the label width taken from each date picker and one more pixel
            // from the start picker; with a 21-wide label, 715 / 5 = 143 less 10 gives 133 for
            // dateEnd and 132 for dateStart.
            try
            {
                var allWidth = flowLayoutPanel2.Width - myQueryBtn.Width;
                var lblToX = lblTo.Width / 2;
                dateStart.Width = allWidth / 5 - lblToX - 1;
                dateEnd.Width = allWidth / 5 - lblToX;
                myTxtQuery.Width = allWidth * 2 / 5;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Saves pending user actions before closing; on failure it logs the error and calls Close
        /// with this handler detached, so the nested close does not try the save again, then
        /// reattaches the handler.
        /// </summary>
        private void MainFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                UserActionService.SaveLocalFile();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                FormClosing -= MainFrom_FormClosing;
                Close();
                FormClosing += MainFrom_FormClosing;
            }
        }
    }
}
