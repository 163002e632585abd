/*
 * Clearing Selectable keeps clicks and Tab from focusing it; ShowFocusCues returning false
 * suppresses the focus rectangle.
 */
using System.Windows.Forms;

namespace DorlaTo.Teach.NewCour
{
    /// <summary>
    /// 页签按钮：平面按钮，不获取焦点，点击时不画焦点框
    /// </summary>
    public class UcButton : Button
    {
        public UcButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }
}
