/*
 * Builds a navigation bar in code with a new-page button, a pager, a zoom button and a preview
 * button; the pager's page list and thumbnail popups share one PagerController. New page and
 * preview go through the global command service. Zoom opens a scale popup whose factor is stored,
 * shown as a percentage and pushed to the designer manager. Setting ViewModel exposes that factor
 * to the designer and binds the preview handler once, whether the commands are already loaded or
 * load later.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Teach.View;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// The navigation bar under the designer's pages: new page, the pager (previous/next, page
    /// list, thumbnails) driven by PageController, the zoom of the page and the preview.
    /// </summary>
    public class LanriViaNavigate : UserControl
    {
        private readonly Button btnNewPage = new Button();
        private readonly UcPager customPage1 = new UcPager();
        private readonly Button btnScale = new Button();
        private readonly Button btnPreview = new Button();
        private FrmComboxScale _scaleForm;
        /// <summary>
        /// Current zoom factor, where 1 means 100%; the designer reads it through the view model's
        /// callback, and the scale popup starts from it.
        /// </summary>
        private float _scale = 1f;
        private TeachViewModel _viewModel;
        /// <summary>
        /// Set under the lock once the preview handler is bound, so the load event and the direct
        /// call cannot both bind it.
        /// </summary>
        private bool _previewBound;

        public LanriViaNavigate()
        {
            Size = new Size(562, 61);
            btnNewPage.Text = "新建页";
            btnScale.Text = "100%";
            btnPreview.Text = "预览";
            foreach (Button b in new[] { btnNewPage, btnScale, btnPreview })
            {
                b.FlatStyle = FlatStyle.Flat;
                b.ForeColor = Color.White;
                b.Size = new Size(72, 30);
            }
            btnNewPage.Location = new Point(10, 15);
            // the pager keeps its own size, so that its right arrow stays on it
            customPage1.Location = new Point(90, 8);
            btnScale.Location = new Point(396, 15);
            btnPreview.Location = new Point(478, 15);
            Controls.AddRange(new Control[] { btnNewPage, customPage1, btnScale, btnPreview });

            // The controller is created even at design time so the property is never null there;
            // the popups below are built only at run time.
            PageController = new PagerController();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            customPage1.Ttip = new ToolTip();
            customPage1.ComboxPage = new FrmComboxPage();
            customPage1.ThumbsPage = new FrmPageThumbs(PageController);
            PageController.AddPageViews(customPage1, customPage1.ComboxPage, customPage1.ThumbsPage);

            btnNewPage.Click += (s, e) => MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.New, null);
            btnPreview.Click += (s, e) => MyApp.CommandService.GlobalInvoke(StandardCommands.EditorPage.PagePreviewEnter, null);
            btnScale.Click += btnScale_Click;
            Load += LanriViaNavigate_Load;
            Disposed += LanriViaNavigate_Disposed;
            ScaleDefault = () => SetScale(1f);
        }

        /// <summary>
        /// Keeps the pager, its page list and the thumbnails on one page.
        /// </summary>
        public PagerController PageController { get; private set; }

        /// <summary>
        /// The designer; its scale factor is the zoom chosen here.
        /// </summary>
        public TeachViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                if (value != null)
                {
                    // The closure reads _scale at call time, so later zoom changes are seen
                    // without setting the callback again.
                    value.GetScaleFactorCallback = () => _scale;
                    // The preview command is registered with the designer's commands; its
                    // handler is bound once they are loaded, as the right-click menu does.
                    // (the commands load on a worker, so they may already be there)
                    var teachUI = MyApp.Facade.UILayer().TeachUI;
                    if (teachUI != null)
                    {
                        teachUI.CommandLoadCompleteEvent += TeachUI_CommandLoadCompleteEvent;
                    }
                    // If the command already exists, the load event may have fired before the
                    // subscription, so the binder is called directly; its flag makes a second call
                    // harmless.
                    if (MyApp.CommandService.FindCommand(StandardCommands.EditorPage.PagePreviewEnter) != null)
                    {
                        TeachUI_CommandLoadCompleteEvent();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the zoom back to 100%.
        /// </summary>
        public Action ScaleDefault { get; private set; }

        private void TeachUI_CommandLoadCompleteEvent()
        {
            var teachUI = MyApp.Facade.UILayer().TeachUI;
            if (teachUI != null)
            {
                // Unsubscribes on every call, including the direct one from ViewModel, so the
                // handler does not stay attached to the UI layer's event.
                teachUI.CommandLoadCompleteEvent -= TeachUI_CommandLoadCompleteEvent;
            }
            lock (this)
            {
                // With no view model there is nothing to bind, and the flag stays clear so that a
                // later ViewModel set can still bind.
                if (_previewBound || _viewModel == null) return;
                _previewBound = true;
                MyApp.CommandService.FindCommand(StandardCommands.EditorPage.PagePreviewEnter).BindHandler(_viewModel.PagePreviewEnter_click);
            }
        }

        private void SetScale(float factor)
        {
            _scale = factor;
            // The label shows the rounded percentage: 1.25 becomes 125 and shows "125%".
            btnScale.Text = (int)Math.Round(factor * 100) + "%";
            if (_viewModel != null && _viewModel.DesginerManager != null)
            {
                _viewModel.DesginerManager.ZoomCallback(factor);
            }
        }

        private void btnScale_Click(object sender, EventArgs e)
        {
            // The popup is reused while it is alive; once disposed, it is rebuilt with the same
            // owner and callback.
            if (_scaleForm == null || _scaleForm.IsDisposed)
            {
                _scaleForm = new FrmComboxScale();
                _scaleForm.OwnerControl = btnScale;
                _scaleForm.OwnerForm = FindForm();
                _scaleForm.ZoomCallback = SetScale;
            }
            _scaleForm.Factor = _scale;
            _scaleForm.ShowPage();
        }

        private void LanriViaNavigate_Load(object sender, EventArgs e)
        {
            // Owners are set on Load rather than in the constructor because FindForm and Parent
            // are known only once the bar sits in a form.
            Form form = FindForm();
            customPage1.ComboxPage.OwnerControl = customPage1;
            customPage1.ComboxPage.OwnerForm = form;
            customPage1.ThumbsPage.OwnerControl = Parent;
            customPage1.ThumbsPage.OwnerForm = form;
        }

        private void LanriViaNavigate_Disposed(object sender, EventArgs e)
        {
            if (PageController != null)
            {
                PageController.CloseAllPageViews();
                PageController.Dispose();
            }
            if (_scaleForm != null)
            {
                _scaleForm.Dispose();
            }
            PageController = null;
            _scaleForm = null;
            _viewModel = null;
        }
    }
}
