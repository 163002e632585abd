using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// The page designer: it knows the page form being edited (the pages themselves are shown
    /// by the flow node designer) and passes object and state changes to its overlay.
    /// </summary>
    public class FrmPageDesginer : ToolViewDesgin
    {
        public FrmPageDesginer(TeachViewModel viewModel) : base(viewModel)
        {
            Text = "页面设计";
        }

        protected override string GetID()
        {
            return "pageDesginer";
        }

        /// <summary>
        /// The page form being edited; null when none is open.
        /// </summary>
        public FrmPage CurrentPageForm { get; private set; }

        public void SetCurrentPage(FrmPage page)
        {
            CurrentPageForm = page;
            SharpFormEditorDemo.MessageFilter.msgFilter.CurrentFrmPage = page;
        }

        private IEnumerable<FrmPage> Pages()
        {
            IEnumerable<FrmPage> pages = null;
            try
            {
                pages = ViewModel.DesginerManager.GetAllFrmPages();
            }
            catch (System.Exception)
            {
            }
            var list = pages == null ? new List<FrmPage>() : pages.Where(p => p != null && !p.IsDisposed).ToList();
            if (CurrentPageForm != null && !CurrentPageForm.IsDisposed && !list.Contains(CurrentPageForm))
            {
                list.Add(CurrentPageForm);
            }
            return list;
        }

        /// <summary>
        /// The page form that shows this page model; null when it is not open.
        /// </summary>
        public FrmPage FindPageDesginForm(PageModel pageModel)
        {
            return Pages().FirstOrDefault(p => p.Model == pageModel);
        }

        private FrmPage PageOf(PageModel page)
        {
            return (page == null ? null : FindPageDesginForm(page)) ?? CurrentPageForm;
        }

        /// <summary>
        /// The object just put on the page follows until a click places it.
        /// </summary>
        public void SetAddingControl(PageModel page, ITeachControl control)
        {
            FrmPage form = PageOf(page);
            if (form != null && control != null)
            {
                form.ControlAdding = control.View;
            }
        }

        public void PasteControl(PageModel page, ITeachControl control)
        {
            FrmPage form = PageOf(page);
            if (form != null && control != null)
            {
                form.Paste(control.View);
            }
        }

        public void RemoveControl(PageModel page, ITeachControl control)
        {
            FrmPage form = PageOf(page);
            if (form != null && control != null && control.View != null)
            {
                form.TeachPage.Controls.Remove(control.View);
                form.Refresh();
            }
        }

        /// <summary>
        /// Gives the edited page the keyboard.
        /// </summary>
        public void ActivatePage()
        {
            if (CurrentPageForm != null && !CurrentPageForm.IsDisposed)
            {
                CurrentPageForm.UIOverLay.Focus();
            }
        }

        public void SetPageEditState(bool isEditState)
        {
            if (CurrentPageForm != null && !CurrentPageForm.IsDisposed)
            {
                CurrentPageForm.UIOverLay.IsEditState = isEditState;
            }
        }

        public void SetPageAddState(bool isAddState)
        {
            if (CurrentPageForm != null && !CurrentPageForm.IsDisposed)
            {
                CurrentPageForm.UIOverLay.IsAddedState = isAddState;
            }
        }
    }
}
