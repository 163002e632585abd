/*
 * Shows a strip of template thumbnails that sits over an owner control, lets the user page through
 * them with previous/next buttons, applies a template when its thumbnail is selected, and deletes
 * custom templates through a small close icon shown on hover. On Load the form hooks the owner
 * form's size and location events, moves itself over OwnerControl, builds as many thumbnail slots
 * as fit the left panel, and asks the view model to show its list. The paging state is shared by
 * the handlers: _beginShowPageNumber (first 1-based page in view), _showPageCount (slots),
 * SelectedTemplatePageNumber and the view model's DataSource list, whose 1-based positions are the
 * page numbers. Closing unhooks the events and drops images and references, and WndProc turns lost
 * activation into Deactivate unless DeactivateEnable is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.Common.Res;
using DorlaTo.CustomControl.Controls.CustomPanle;
using DorlaTo.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Extensions;
using DorlaTo.Teach.VModel;
using log4net;
using System.IO;
using System.Linq;

namespace DorlaTo.Teach.View
{
    public partial class FrmTemplate : TemplateViewDesgin
    {
        /// <summary>
        /// Errors from loading thumbnail images, applying templates and removing templates are
        /// written to this logger.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("moduleTeach");

        /// <summary>
        /// Number of thumbnail slots that fit in pnlLeft, which is also the paging step; it stays 0
        /// until CreateThumbPages runs.
        /// </summary>
        private int _showPageCount;

        // 当前选中的模板缩略图
        public int SelectedTemplatePageNumber = 1;

        // 开始显示的模板缩略图的页码
        private int _beginShowPageNumber;

        // 当窗口被激活时，是否引发窗口失活的处理
        public bool DeactivateEnable = true;

        // 当前选中的小模板缩略图
        private UcPageThumb _selectedPageThumb;

        /// <summary>
        /// Set only after ApplyTemplate has passed the template to the teach context without error;
        /// cleared when the form closes.
        /// </summary>
        public TemplateModel SelectedTemplate;
        #region 引用
        /// <summary>
        /// WndProc checks this message and WM_NCACTIVATE and treats a WParam of 0 as loss of
        /// activation.
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x1C;
        private const int WM_NCACTIVATE = 0x86;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_MOUSEHWHEEL = 0x020E;
        #endregion
        /// <summary>
        /// 删除模板的小按钮
        /// </summary>
        private TransparentPictureBox _closePanel;

        /// <summary>
        /// 经过的模板
        /// </summary>
        private UcPageThumb _lastPage;
        /// <summary>
        /// The base constructor takes the view model and exposes it as ViewModel.
        /// </summary>
        public FrmTemplate(TemplateViewModel vm)
            : base(vm)
        {
            InitializeComponent();

            // Gives the view model a reference back to this form.
            ViewModel.View = this;

            pnlRight.Text = "自定义模板";

            // Both calls touch the buttons, so they must run after InitializeComponent has created
            // them. The owner form's events are hooked later in Load, because the constructor
            // never sets OwnerForm.
            InitialImage();
            AddEvent();
        }

        // 建立模板缩略图
        private void CreateThumbPages()
        {
            // Walks backwards because disposing a control removes it from pnlLeft.Controls, which
            // would shift the indexes still to be visited.
            for (int i = pnlLeft.Controls.Count - 1; i >= 0; i--)
            {
                UcPageThumb oldPage = pnlLeft.Controls[i] as UcPageThumb;
                if (oldPage == null)
                {
                    continue;
                }
                // Each thumb is given its own Font below, so it is kept here and disposed together
                // with the thumb.
                Font oldFont = oldPage.Font;
                oldPage.Dispose();
                oldFont.Dispose();
            }
            // The close icon also lives in pnlLeft; AddClosedButtonPanel creates a new one at the
            // end of this method.
            if (_closePanel != null)
            {
                _closePanel.Dispose();
            }
            // Both fields may point at thumbs that were just disposed.
            _selectedPageThumb = null;
            _lastPage = null;
            pnlLeft.Controls.Clear();
            int margin = 8;
            int thumbWidth = 80;
            int thumbHeight = 60;

            // With the designer width of 900: (900 - 8) / 88 gives 10 slots, and (892 % 88) / 2 =
            // 6 pixels of padding, so the first thumb starts at x = 14 and y = (68 - 60) / 2 = 4.
            // A panel narrower than 96 pixels gives 0 slots.
            int left = (pnlLeft.Width - margin) % (thumbWidth + margin) / 2;
            _showPageCount = (pnlLeft.Width - margin) / (thumbWidth + margin);
            int posX = margin + left;
            int posY = (pnlLeft.Height - thumbHeight) / 2;

            pnlLeft.SuspendLayout();
            for (int i = 0; i < _showPageCount; i++)
            {
                UcPageThumb page = new UcPageThumb();
                page.BackColor = pnlLeft.BackColor;
                page.CircleColor = ColorTranslator.FromHtml("#747474");
                page.CircleSize = new Size(18, 18);
                page.MouseEnter += page_MouseEnter;
                page.MouseLeave += page_MouseLeave;
                page.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                page.ForeColor = ColorTranslator.FromHtml("#ffffff");
                page.Margin = new Padding(0);
                page.Size = new Size(thumbWidth, thumbHeight);
                page.Opacity = 150;
                page.Location = new Point(posX, posY);

                posX += thumbWidth + margin;
                pnlLeft.Controls.Add(page);
                // -1 marks an empty slot; UpdateThumbsList assigns real page numbers.
                page.PageNumber = -1;
                page.AllowDrop = false;
                // SetThumbImage overrides this per template, so the close icon is only allowed on
                // custom templates.
                page.CloseDisabled = false;
                page.CircleDisabled = true;
                page.TextDisabled = true;
                page.BorderWidth = 2;
                page.DefaultBorderWidth = 2;
                page.SelectedBorderWidth = 2;
                page.BorderColor = ColorTranslator.FromHtml("#cecece");
                page.DefaultBorderColor = ColorTranslator.FromHtml("#cecece");
                page.SelectedBorderColor = ColorTranslator.FromHtml("#ffdb00");
                // ActionEvent delivers the Delete and Selected actions; page_Disposed unhooks both
                // handlers again.
                page.ActionEvent += page_ActionEvent;
                page.Disposed += new EventHandler(page_Disposed);
            }
            // One icon is shared by all thumbs and is moved to whichever thumb the mouse enters.
            AddClosedButtonPanel();
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
        }

        /// <summary>
        /// 让自己激活后，浮动在最前面
        /// </summary>
        public void ShowTop()
        {
            // TopMost is set before Show so the window appears above other windows.
            TopMost = true;
            Show();
        }

        /// <summary>
        /// 调整位置
        /// </summary>
        private void AdjustLocation()
        {
            // Places the form over the owner control with the same width and the same top-left
            // screen point. It returns unchanged while there is no owner control or either window
            // has no handle; Load calls it again once the handles exist.
            Control ownControl = OwnerControl;
            if (ownControl == null)
                return;

            if (!IsHandleCreated)
                return;
            if (!ownControl.IsHandleCreated)
                return;

            SuspendLayout();
            ResumeLayout(false);
            // pnlLeft is anchored left and right, so it widens with the form, while pnlMiddle and
            // pnlRight are anchored right and move along.
            Width = ownControl.Width;

            Point pos = new Point();
            pos = ownControl.PointToScreen(new Point(0, 0));
            Location = pos;

            PerformLayout();
        }

        /// <summary>
        /// Both properties must be set before Load: Load hooks OwnerForm's events, and
        /// AdjustLocation follows OwnerControl.
        /// </summary>
        public Control OwnerControl { get; set; }
        public Form OwnerForm { get; set; }

        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            AdjustLocation();
        }

        /// <summary>
        /// A new width can change how many slots fit, so the slots are rebuilt and refilled.
        /// </summary>
        private void Owner_SizeChanged(object sender, EventArgs e)
        {
            AdjustLocation();
            //调整大小
            CreateThumbPages();
            //重新选择页面
            if (ViewModel.DataSource != null && ViewModel.DataSource.Count > 0)
            {
                // The current start page is passed as the page to show, so the same group stays in
                // view where it still fits.
                UpdateThumbsList(_beginShowPageNumber, ViewModel.DataSource.Count);
            }
        }

        /// <summary>
        /// Releases the handlers added when the thumb was created, so a disposed thumb no longer
        /// points at this form.
        /// </summary>
        void page_Disposed(object sender, EventArgs e)
        {
            (sender as UcPageThumb).ActionEvent -=
                 new Action<UcPageThumb, NodeActionType>(page_ActionEvent);
            (sender as UcPageThumb).Disposed -= new EventHandler(page_Disposed);
        }
        /// <summary>
        /// 触发自定义模板的方法
        /// </summary>
        /// <param name="pageThumb"></param>
        /// <param name="actionType"></param>
        void page_ActionEvent(UcPageThumb pageThumb, NodeActionType actionType)
        {
            // The page number is copied so the refresh at the end can use a shifted value after a
            // delete.
            int pageNumber = pageThumb.PageNumber;
            if (actionType == NodeActionType.Delete)
            {
                // Deleting the selected page 3 removes it, applies page 2 and refreshes around 2.
                // Deleting page 2 while page 5 is selected moves the selection number to 4,
                // because later templates move down one place. Deleting a selected page 1 gives 0,
                // and ApplyTemplate returns at once for 0.
                RemoveTemplate(pageThumb.PageNumber);
                if (pageThumb.IsSelectStated)// 当前删除项为选中状态
                {
                    pageNumber--;
                    ApplyTemplate(pageNumber);
                }
                else
                {
                    if (pageNumber < SelectedTemplatePageNumber)
                    {
                        SelectedTemplatePageNumber--;
                    }
                }
            }
            else if (actionType == NodeActionType.Selected)// 选择该小模板
            {
                ApplyTemplate(pageThumb.PageNumber);
            }
            // Math.Max keeps the refresh page at 1 or higher after the first template is deleted.
            UpdateThumbsList(Math.Max(pageNumber, 1), ViewModel.DataSource.Count);
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        private void AddEvent()
        {
            // RemoveEvent undoes these hooks, plus the owner-form hooks added in Load.
            btnPrev.Click += new EventHandler(btnPrev_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            pnlRight.Click += new EventHandler(pnlRight_Click);
            Load += new EventHandler(FrmTemplate_Load);
            FormClosing += new FormClosingEventHandler(FrmTemplate_FormClosing);
        }
        /// <summary>
        /// 移除事件
        /// </summary>
        private void RemoveEvent()
        {
            // These handlers are attached in FrmTemplate_Load only when OwnerForm was set.
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged -= Owner_SizeChanged;
                OwnerForm.LocationChanged -= Owner_LocationChanged;
            }

            btnPrev.Click -= btnPrev_Click;
            btnNext.Click -= btnNext_Click;
            pnlRight.Click -= pnlRight_Click;
            Load -= FrmTemplate_Load;
            FormClosing -= FrmTemplate_FormClosing;
        }

        /// <summary>
        /// 更新缩略图内容
        /// </summary>
        /// <param name="pageNumber">选择哪页</param>
        /// <param name="pageTotal">多少页</param>
        public void UpdateThumbsList(int pageNumber, int pageTotal)
        {
            //判断是不是在区间内
            if (!InRange(pageNumber) && _showPageCount > 0)
            {
                // The windows are fixed blocks. With 10 slots, page 20 gives (2 - 1) * 10 + 1 =
                // 11, so pages 11 to 20 are shown; page 23 gives 23 / 10 * 10 + 1 = 21, so pages
                // 21 to 30.
                if (pageNumber % _showPageCount == 0)
                {
                    _beginShowPageNumber = (pageNumber / _showPageCount - 1) * _showPageCount + 1;
                }
                else
                {
                    _beginShowPageNumber = pageNumber / _showPageCount * _showPageCount + 1;
                }
            }
            // On the first fill, or when there are no slots, the start page stays 0; it is moved
            // to 1 so the first slot holds page 1.
            if (_beginShowPageNumber == 0 && pageNumber > 0)
            {
                _beginShowPageNumber = 1;
            }
            //如果要显示的不过一页，就 显示 1 页，特殊情况考虑到
            if (ShowOnePage(pageNumber, pageTotal))
            {
                // When all templates fit in the slots, ShowOnePage has filled them and reset the
                // start page.
                return;
            }

            // 如果选中的页号不在可显示的区间内，就重新设置显示的开始页号
            if (!InRange(pageNumber))
            {
                // Fallback for pages the block math leaves outside the window, such as when there
                // are zero slots and the window is empty.
                _beginShowPageNumber = pageNumber;
            }

            int pageIndex = _beginShowPageNumber;
            foreach (Control ctrlPage in pnlLeft.Controls)
            {
                UcPageThumb page = ctrlPage as UcPageThumb;
                if (page == null)
                {
                    continue;
                }

                // Slots past the last template become empty (-1). Only the slot whose number
                // equals SelectedTemplatePageNumber is highlighted.
                if (pageIndex <= pageTotal)
                {
                    page.PageNumber = pageIndex;
                    SetThumbImage(page, pageIndex);
                }
                else
                {
                    page.PageNumber = -1;
                }

                if (page.PageNumber != -1 && pageIndex == SelectedTemplatePageNumber)
                {
                    PageThumbSelecting(page, true);
                }
                else
                {
                    PageThumbSelecting(page, false);
                }

                pageIndex++;
            }
        }
        //就 显示 1 页
        private bool ShowOnePage(int pageNumber, int pageTotal)
        {
            // Returns false when there are more templates than slots, leaving paging to the
            // caller. Otherwise it fills the slots from the current start page and then sets the
            // start to 1. With 6 templates, 10 slots and a start of 1, slots 1 to 6 are filled and
            // 7 to 10 are empty.
            int pageIndex = _beginShowPageNumber;
            if (pageTotal > _showPageCount)
            {
                return false;
            }

            foreach (Control ctrlPage in pnlLeft.Controls)
            {
                UcPageThumb page = ctrlPage as UcPageThumb;
                if (page == null)
                {
                    continue;
                }

                if (pageIndex <= pageTotal)
                {
                    page.PageNumber = pageIndex;
                    SetThumbImage(page, pageIndex);
                }
                else
                {
                    page.PageNumber = -1;
                }

                if (page.PageNumber != -1 && pageIndex == SelectedTemplatePageNumber)
                {
                    PageThumbSelecting(page, true);
                }
                else
                {
                    PageThumbSelecting(page, false);
                }

                pageIndex++;
            }
            _beginShowPageNumber = 1;
            return true;
        }

        // 判断页号是否在可显示的分页区间内
        private bool InRange(int pageNumber)
        {
            // The window is half-open: a start of 11 with 10 slots covers pages 11 to 20.
            return pageNumber >= _beginShowPageNumber && pageNumber < _beginShowPageNumber + _showPageCount;
        }

        // 选中或取消选中某个页
        private void PageThumbSelecting(UcPageThumb page, bool isSelected)
        {
            // Clearing the previous thumb first keeps at most one thumb in the selected state.
            if (isSelected)
            {
                if (_selectedPageThumb != null)
                {
                    _selectedPageThumb.IsSelectStated = false;
                }

                page.IsSelectStated = true;
                _selectedPageThumb = page;
            }
            else
            {
                page.IsSelectStated = false;
            }
        }

        // 建立某个页的缩略图
        private void SetThumbImage(UcPageThumb page, int pageIndex)
        {
            // Page numbers are 1-based, so the list index is pageIndex - 1. The thumbnail shows
            // the first page model's color and image. An index out of range, or a failed image
            // load, is caught and logged.
            List<TemplateModel> templatesModel = ViewModel.DataSource;
            if (templatesModel == null || templatesModel.Count == 0)
            {
                return;
            }
            try
            {
                TemplateModel template = templatesModel[pageIndex - 1];
                TemplatePageModel pModel = template.GetPageModels()[0];
                //自定义模板可以删除
                page.CloseDisabled = !template.CustomTemplate;

                page.BackColor = pModel.BackColor;
                if (string.IsNullOrEmpty(pModel.BackgroundImagePath))
                {
                    return;
                }
                // The stored path is mapped to a file path before the image cache is asked for it;
                // without a teach UI the thumbnail keeps only its color.
                string path = MyApp.Instance.MapFilePath(pModel.BackgroundImagePath);
                var teachUI = MyApp.Facade.UILayer().TeachUI;
                if (teachUI != null)
                {
                    page.BackgroundImage = teachUI.GetImageFromCache(path, true);
                }
            }
            catch (Exception ex)
            {
                // The log line records the page index only, so it does not touch the list again.
                _logger.ErrorFormat("图片没有找到：{0}－{1}", pageIndex, ex.Message);
            }
        }

        // 显示下一组页
        void btnNext_Click(object sender, EventArgs e)
        {
            // Ignores the click when the next group would start past the last template. With a
            // start of 11, 10 slots and 20 templates, 21 > 20 and nothing moves; with 21 templates
            // the view moves to page 21.
            if (_beginShowPageNumber > ViewModel.DataSource.Count)
            {
                return;
            }
            if (_beginShowPageNumber + _showPageCount > ViewModel.DataSource.Count)
            {
                return;
            }

            this.pnlLeft.Invalidate();
            UpdateThumbsList(_beginShowPageNumber + _showPageCount, ViewModel.DataSource.Count);
        }

        // 显示上面前页
        void btnPrev_Click(object sender, EventArgs e)
        {
            // With 10 slots, a start of 11 moves back to 1, while a start of 1 stays where it is.
            if (_beginShowPageNumber <= 1)		// 不能显示比第1页还小的页
            {
                return;
            }
            if (_beginShowPageNumber - _showPageCount < 1)
            {
                return;
            }

            this.pnlLeft.Invalidate();
            UpdateThumbsList(_beginShowPageNumber - _showPageCount, ViewModel.DataSource.Count);
        }

        void pnlRight_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. While it is open, the loss of activation
            // to the dialog must not raise Deactivate, so the flag is turned off around the call.
            DeactivateEnable = false;
            FrmColorDialog dialog = new FrmColorDialog();
            dialog.ShowDialog(this);
            DeactivateEnable = true;
        }
        #region 应用模板
        /// <summary>
        /// Returns null when the mapped path is empty or the file does not exist. Otherwise it
        /// builds one resource for the active project, using the file's extension, and returns the
        /// first result; the 'as' cast gives null if that result is not a ResourceModel.
        /// </summary>
        public static DorlaTo.Model.ResModel.ResourceModel GetResourceFromFile(string imgPath)
        {
            string filePath = MyApp.Instance.MapFilePath(imgPath);
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            if (!File.Exists(filePath))
            {
                return null;
            }
            string[] files = new string[] { filePath };
            ResourceParam param = new ResourceParam()
            {
                BookModel = MyApp.Facade.BusLayer().TeachBus.TeachContext.ActivieProject,
                DefExtName = System.IO.Path.GetExtension(filePath)
            };
            ResourceService rs = new ResourceService();
            var rss = rs.CreateResources(files, param, null);
            return rss[0] as DorlaTo.Model.ResModel.ResourceModel;
        }
        // 应用某个模板
        public void ApplyTemplate(int pageNumber)
        {
            try
            {
                // 0 is the value page_ActionEvent passes after the selected first template is
                // deleted; in that case nothing is applied and the selection is kept.
                if (pageNumber == 0)
                {
                    return;
                }
                TemplateModel template = ViewModel.DataSource[pageNumber - 1];
                TemplatePageModel page0Model = template.Page0Model;
                TemplatePageModel page1Model = template.Page1Model;


                //为了支持webproject，解压的时候没有生成资源模型，这里根据模板生成资源模型
                if (page0Model.BackgroundImageResource == null)
                {
                    // Missing background resources are built from the stored image paths; the
                    // second page model is optional and may be null.
                    if (!string.IsNullOrEmpty(page0Model.BackgroundImagePath))
                    {
                        page0Model.BackgroundImageResource = GetResourceFromFile(page0Model.BackgroundImagePath);
                    }
                    else
                    {
                        page0Model.BackgroundImageResource = null;
                    }
                }
                if (page1Model != null && page1Model.BackgroundImageResource == null)
                {
                    if (!string.IsNullOrEmpty(page1Model.BackgroundImagePath))
                    {
                        page1Model.BackgroundImageResource = GetResourceFromFile(page1Model.BackgroundImagePath);
                    }
                    else
                    {
                        page1Model.BackgroundImageResource = null;
                    }
                }
                // The selection fields are updated only after the callback returns; if anything
                // throws, the error is logged and the previous selection stays.
                MyApp.Facade.BusLayer().TeachBus.TeachContext.ApplyTemplateCallBack(template);
                SelectedTemplate = template;
                SelectedTemplatePageNumber = pageNumber;
            }
            catch (Exception ex)
            {
                this._logger.ErrorFormat("应用模板错误 {0}-{1}", ex.Message, ex.StackTrace);
            }
        }
        #endregion
        // 删除某个模板
        private void RemoveTemplate(int pageNumber)
        {
            try
            {
                //删除模板
                TemplateModel template = ViewModel.DataSource[pageNumber - 1];
                // Before a background file is deleted, the images shown in every thumb are
                // disposed; the refresh in page_ActionEvent fills the thumbs again afterwards.
                foreach (var item in template.GetPageModels())
                {
                    if (!string.IsNullOrEmpty(item.BackgroundImagePath))
                    {
                        FileInfo bgFile = new FileInfo(item.BackgroundImagePath);
                        if (bgFile.Exists)
                        {
                            foreach (Control ctrlPage in pnlLeft.Controls)
                            {
                                UcPageThumb page = ctrlPage as UcPageThumb;
                                if (page != null)
                                {
                                    if (page.BackgroundImage != null)
                                    {
                                        page.BackgroundImage.Dispose();
                                    }
                                }
                            }

                            bgFile.Delete();
                        }
                    }
                }
                // A template named A is stored as TemplateDir\json\A.t. If an earlier step throws,
                // the remaining steps are skipped and the template stays in DataSource.
                string filePath = Path.Combine(GlobalVariant.Instance.TemplateDir, "json", template.Name + ".t");
                File.Delete(filePath);
                ViewModel.DataSource.Remove(template);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("删除模板错误 {0}-{1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// 监视窗口激活消息的句柄
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // The message is handled only while DeactivateEnable is true. For both messages, a
            // WParam of 0 means losing activation, and only then is Deactivate raised; the form is
            // repainted either way.
            if (DeactivateEnable)//开启了窗口失活状态的引发
            {
                switch (m.Msg)
                {
                    case WM_ACTIVATEAPP:			// 发生此消息时，可能是程序被激活，也可能是程序失活
                        // 如果程序时激活的，则不触发Deactivate事件
                        if ((int)m.WParam == 0)
                        {
                            OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                        break;
                    case WM_NCACTIVATE:
                        // 如果程序时激活的，则不触发Deactivate事件
                        if ((int)m.WParam == 0)
                        {
                            OnDeactivate(EventArgs.Empty);
                        }
                        this.Invalidate();
                        break;
                }
            }
            // Always called, so default message handling runs whether or not the flag is set.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 实例化模板的删除按钮
        /// </summary>
        private void AddClosedButtonPanel()
        {
            // A hidden 12x12 icon; its click deletes the thumb stored in _lastPage.
            _closePanel = new TransparentPictureBox();
            _closePanel.BackColor = Color.Transparent;
            _closePanel.Image = ImageResource.teach_template_close;
            _closePanel.Size = new Size(12, 12);
            _closePanel.Click += closePanel_Click;
            _closePanel.Visible = false;
            pnlLeft.Controls.Add(_closePanel);
        }

        /// <summary>
        /// 删除模板方法入口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void closePanel_Click(object sender, EventArgs e)
        {
            // Moving the pointer onto the icon raises MouseLeave on the thumb underneath, which
            // stores that thumb in _lastPage before the click arrives.
            if (_lastPage != null)
            {
                page_ActionEvent(_lastPage, NodeActionType.Delete);
            }
        }

        /// <summary>
        /// 离开模板方法入口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void page_MouseLeave(object sender, EventArgs e)
        {
            // The pointer is read in form client coordinates and compared with the thumb's bounds
            // in pnlLeft coordinates. This only works because pnlLeft sits at the form's origin
            // (0,0).
            _lastPage = sender as UcPageThumb;
            if (_lastPage.CloseDisabled) return;

            Point mousePosition = this.PointToClient(Control.MousePosition);
            // While the pointer is still inside the thumb, for example over the part of the icon
            // that overlaps it, the icon stays visible.
            if (_lastPage.Bounds.Contains(mousePosition))
            {
                if (_lastPage != null)
                    this.Invalidate(_lastPage.Bounds, true);
            }
            else
            {
                _closePanel.Visible = false;
                if (_lastPage != null)
                    this.Invalidate(_lastPage.Bounds, true);
            }

        }

        /// <summary>
        /// 进入模板方法入口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void page_MouseEnter(object sender, EventArgs e)
        {
            // The icon is shown only on thumbs of custom templates.
            UcPageThumb page = sender as UcPageThumb;
            if (page == null) return;
            if (page.CloseDisabled) return;

            SetClosedLocation(page);
            _closePanel.Visible = true;
            _closePanel.RePaint();
        }
        private void SetClosedLocation(UcPageThumb page)
        {
            // Puts the icon over the thumb's top-right corner: a thumb at (14,4) with width 80
            // gives (86,1).
            int x = page.Location.X + page.Width - 8;
            int y = page.Location.Y - 3;

            _closePanel.Location = new Point(x, y);
        }
        #region 初始化按钮图片
        private void InitialImage()
        {
            // Each button gets a normal, pushed, selected and hover image; DisposeImage clears the
            // same twelve properties.
            this.pnlRight.SetImage(t => t.NormalImage, ImageResource.teach_template_buttonzdy_up);
            this.pnlRight.SetImage(t => t.PushedImage, ImageResource.teach_template_buttonzdy_down);
            this.pnlRight.SetImage(t => t.SelectedImage, ImageResource.teach_template_buttonzdy_down);
            this.pnlRight.SetImage(t => t.HoverImage, ImageResource.teach_template_buttonzdy_over);

            this.btnPrev.SetImage(t => t.NormalImage, ImageResource.teach_template_hhup_up);
            this.btnPrev.SetImage(t => t.PushedImage, ImageResource.teach_template_hhup_down);
            this.btnPrev.SetImage(t => t.SelectedImage, ImageResource.teach_template_hhup_down);
            this.btnPrev.SetImage(t => t.HoverImage, ImageResource.teach_template_hhup_over);

            this.btnNext.SetImage(t => t.NormalImage, ImageResource.teach_template_hhdown_up);
            this.btnNext.SetImage(t => t.PushedImage, ImageResource.teach_template_hhdown_down);
            this.btnNext.SetImage(t => t.SelectedImage, ImageResource.teach_template_hhdown_down);
            this.btnNext.SetImage(t => t.HoverImage, ImageResource.teach_template_hhdown_over);
        }

        private void DisposeImage()
        {
            pnlRight.NormalImage = null;
            pnlRight.PushedImage = null;
            pnlRight.SelectedImage = null;
            pnlRight.HoverImage = null;

            btnPrev.NormalImage = null;
            btnPrev.PushedImage = null;
            btnPrev.SelectedImage = null;
            btnPrev.HoverImage = null;

            btnNext.NormalImage = null;
            btnNext.PushedImage = null;
            btnNext.SelectedImage = null;
            btnNext.HoverImage = null;
        }
        #endregion
        /// <summary>
        /// Drops references to owner controls, thumbs and the template when the form closes.
        /// </summary>
        private void DisposedReference()
        {
            OwnerControl = null;
            OwnerForm = null;
            _selectedPageThumb = null;
            SelectedTemplate = null;
        }
        private void FrmTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Event hooks are removed first, so no handler runs while images and references are
            // being cleared.
            RemoveEvent();
            DisposeImage();
            DisposedReference();
        }

        private void FrmTemplate_Load(object sender, EventArgs e)
        {
            // OwnerForm must be set before Load, or resize and move tracking is never attached.
            if (OwnerForm != null)
            {
                OwnerForm.SizeChanged += Owner_SizeChanged;
                OwnerForm.LocationChanged += Owner_LocationChanged;
            }

            AdjustLocation();
            // Slots are built after AdjustLocation so that their count follows the owner's width.
            CreateThumbPages();
            ViewModel.ShowList();
        }
    }
}
