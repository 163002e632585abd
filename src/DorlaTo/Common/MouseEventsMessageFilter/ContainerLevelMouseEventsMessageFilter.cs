/*
 * Watches the thread's WM_MOUSEMOVE messages as an application message filter and turns moves over
 * a container, or any control inside it, into container-level MouseEnter, MouseMove and MouseLeave
 * events. _isEntered makes MouseEnter fire once per stay and MouseLeave once per exit. The filter
 * removes itself from the application when the container is disposed, and it never swallows a
 * message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.MouseEventsMessageFilter
{
    public class ContainerLevelMouseEventsMessageFilter : IMessageFilter
    {
        const int WM_MOUSEMOVE = 0x0200;
        private Control _container = null;
        private bool _isEntered = false;

        public ContainerLevelMouseEventsMessageFilter(Control container)
        {
            if (container == null) throw new System.ArgumentNullException("container");
            _container = container;
            // Hooking Disposed here is what lets the filter unregister itself later.
            _container.Disposed += new System.EventHandler(_container_Disposed);
        }

        public event MouseEventHandler MouseMove;
        public event System.EventHandler MouseEnter;
        public event System.EventHandler MouseLeave;

        protected virtual void OnMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null) MouseMove(_container, e);
        }

        protected virtual void OnMouseLeave()
        {
            if (MouseLeave != null) MouseLeave(this._container, System.EventArgs.Empty);
        }
        protected virtual void OnMouseEnter()
        {
            if (MouseEnter != null) MouseEnter(this._container, System.EventArgs.Empty);
        }

        #region IMessageFilter Members

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEMOVE)
            {
                Control ctrl = Control.FromHandle(m.HWnd);
                // Contains also matches nested children, so moving between child controls keeps
                // the container entered and raises no Leave/Enter pair.
                if (ctrl != null && (ctrl == _container || _container.Contains(ctrl)))
                {
                    if (!_isEntered)
                    {
                        OnMouseEnter();
                        _isEntered = true;
                    }

                    // LParam holds the cursor position relative to the window under it, X in the
                    // low word and Y in the high word, which Point(int) splits.
                    Point position = new Point((int)m.LParam);
                    // A child's coordinates go through screen space into the container's client
                    // space, so a move at (5, 5) in a child placed directly at (20, 30) in the
                    // container reports (25, 35).
                    var pnt = ctrl == _container ? position : _container.PointToClient(ctrl.PointToScreen(position));
                    OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, pnt.X, pnt.Y, 0));
                }
                else
                {
                    if (_isEntered)
                    {
                        OnMouseLeave();
                        _isEntered = false;
                    }
                }
            }
            // Returning false lets the message go on to its window as usual.
            return false;
        }


        #endregion


        private void _container_Disposed(object sender, System.EventArgs e)
        {
            //释放内存
            try
            {
                this._container = null;
                // Unregisters the filter so it stops receiving messages once the container is
                // gone.
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            }
            catch { }
        }
    }
}
