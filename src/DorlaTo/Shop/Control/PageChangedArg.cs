/*
 * Event data that carries a page index and the ButtonEx that raised the change; both values are
 * fixed by the constructor and exposed only through getters.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
namespace DorlaTo.Shop.Control
{
    public class PageChangedArg : EventArgs
    {
        private int _index = 1;

        public int Index
        {
            get { return _index; }
        }
        private ButtonEx _btnsender;

        public ButtonEx Btnsender
        {
            get { return _btnsender; }
        }

        /// <summary>
        /// No argument is validated, so any index value and a null button pass through unchanged.
        /// </summary>
        public PageChangedArg(int index, ButtonEx pbtn)
        {
            _index = index;
            _btnsender = pbtn;
        }
    }
}
