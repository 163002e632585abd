/*
 * ShowBlackBorad takes a Form, an optional FormClosedEventHandler and a dialog flag that defaults
 * to false.
 */
using System.Windows.Forms;
using DorlaTo.ICore.UI;

namespace DorlaTo.ICore.ITeach
{
    public interface IBlackBorad : IUIBase
    {
        void ShowBlackBorad(Form frm, FormClosedEventHandler handler = null, bool dialog = false);
        void CloseBlackBoard(Form frm);
        void ShowClassRoom();
    }
}
