using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon.TextArea
{
    /// <summary>
    /// Right-click window of a page object: shows the designer's object menu through
    /// TeachControlDelegate.ContextActionInvoke, with every entry enabled.
    /// </summary>
    public class UcTextAreaContextWindow : UserControl, ITeachContextWindow
    {
        private ITeachControl _currentTeachControl;

        public void SelectedContextItem(Control control)
        {
        }

        public virtual void Show(ITeachControl control)
        {
            _currentTeachControl = control;
            if (TeachControlDelegate.ContextActionInvoke != null) TeachControlDelegate.ContextActionInvoke(control, this, WindowActionType.Show);
        }

        public virtual void Hide(ITeachControl control)
        {
            _currentTeachControl = null;
            if (TeachControlDelegate.ContextActionInvoke != null) TeachControlDelegate.ContextActionInvoke(control, this, WindowActionType.Hide);
        }

        public void Close()
        {
            Dispose();
        }

        public new Control View
        {
            get { return this; }
        }

        public virtual Size WindowSize
        {
            get { return Size; }
        }

        /// <summary>
        /// Names of the menu entries to enable; null enables them all.
        /// </summary>
        public virtual string[] GetButtonEnable()
        {
            return null;
        }
    }
}
