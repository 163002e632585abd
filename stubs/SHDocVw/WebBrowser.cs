// Stand-in: the Internet Explorer browser object of SHDocVw (a renderer that is not available
// here). It carries the two events the project's handlers are written for; nothing raises them.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object pDisp, ref object URL);

    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel);

    /// <summary>The IE browser object behind System.Windows.Forms.WebBrowser.ActiveXInstance.</summary>
    public interface WebBrowser
    {
        string LocationURL { get; }

        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);

        event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

        event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
    }
}

namespace SHDocVw
{
    /// <summary>The command ids of the browser's ExecWB, numbered as in the IE type library.</summary>
    public enum OLECMDID
    {
        OLECMDID_HIDETOOLBARS = 24
    }

    /// <summary>The options of the browser's ExecWB.</summary>
    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_SHOWHELP = 3
    }
}
