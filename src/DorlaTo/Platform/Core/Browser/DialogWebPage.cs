using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// A web page shown in a dialog window: unloading the page closes its window.
    /// </summary>
    public class DialogWebPage : WebPage
    {
        public DialogWebPage(string name = "", string url = "")
            : base(name, url)
        {
        }

        public override void UnLoad()
        {
            IWebForm owner = Owner;
            base.UnLoad();
            if (owner != null)
                owner.ClosePage();
        }
    }
}
