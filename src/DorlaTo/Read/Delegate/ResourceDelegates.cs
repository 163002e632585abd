using DorlaTo.ICore.ITransfer;
using DorlaTo.Read.Argment;

namespace DorlaTo.Read.Delegate
{
    public delegate void SelectedResourceEventHandler(object sender, SelectedResourceArgs e);
    public delegate void SelectedAllResourceEventHandler(object sender, SelectedAllArgs e);
    public delegate void ManageResourceEventHandler(object sender, ManageResourceArgs e);
    public delegate void DeleteResourceEventHandler(object sender, DeleteResourceArgs e);
    public delegate void SelectChaperEventHandler(object sender, SelectChapterArgs e);
    /// <summary>
    /// Hands a started resource transfer to the reader, which keeps it in its download list.
    /// </summary>
    public delegate void DlgResourceFileTask(ResourceFileTaskInf inf);
    /// <summary>
    /// The book's pages are loaded (BookCtrl.LoadPage).
    /// </summary>
    public delegate void LoadPageCompleteEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// A stroke was drawn on the page.
    /// </summary>
    public delegate void DrawCompleteEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// The strokes of the page changed (drawn or erased).
    /// </summary>
    public delegate void DrawChangeEventHandler(object sender, System.EventArgs e);
}
