using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;

namespace DorlaTo.Read.ResourceManager
{
    /// <summary>
    /// The reader's resource side panel of one edition (ResView_*): GetResView builds the panel
    /// form for a reader and book, SetResView shows it beside the book window.
    /// </summary>
    public abstract class ResViewBase
    {
        public abstract Form GetResView(string readerbz, CurrentCommidity commidity, List<Charpter> chapters);
        public abstract void SetResView(Form parent, int bheight);
        public abstract void ReloadLocalResource(bool tolocal = false);
        public abstract void ResouceRefresh();
        public abstract void SetPageControl(int PageCount, int CurrentPage);
        public abstract void Reload();
        public abstract void ImportResource();
    }
}
