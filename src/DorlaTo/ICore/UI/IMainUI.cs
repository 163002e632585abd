/*
 * Main screen contract that shows an alert by int code and reports active and open host names.
 */
using System.Collections.Generic;
using DorlaTo.Platform.ICore;

namespace DorlaTo.ICore.UI
{
    public interface IMainUI : IUIBase, IMainViewService
    {
        void ShowAlertDialog(int res);

        string ActiveHostName { get; }

        List<string> GetOpenHostList();
    }
}
