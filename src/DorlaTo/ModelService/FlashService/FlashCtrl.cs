/*
 * Wraps the Shockwave Flash ActiveX host so callers see mouse and drag activity through this
 * control's own events. WndProc reads each window message. Left-button down, left-button up and
 * mouse move raise MouseDown, MouseUp and MouseMove, and those messages still reach the player.
 * The right-click message and the left double-click are swallowed and turned into MouseRightClick
 * and MouseDbClick. MouseRightClickArgs carries the right-click payload, but WndProc fills it with
 * no XML and zero coordinates.
 */
using AxShockwaveFlashObjects;
using System;
using System.Windows.Forms;

namespace DorlaTo.ModelService.FlashService
{
    /// <summary>
    /// 右键事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void MouseRightClickHandler(object sender, MouseRightClickArgs e);
    /// <summary>
    /// 封装右键参数
    /// </summary>
    public class MouseRightClickArgs : EventArgs
    {
        private string _xmlString;  //xml字符串
        private double _x;          //Flash控件x坐标位置
        private double _y;          //Flash控件y坐标位置

        public MouseRightClickArgs(String xmlString, int mouseWParam, double x, double y)
        {
            _xmlString = xmlString;
            _x = x;
            _y = y;
        }

        /// <summary>
        /// FlashCtrl never assigns Resource or Index, so any handler that needs them must set them
        /// itself.
        /// </summary>
        public DorlaTo.Model.ResModel.Vo.ResourceVo Resource { get; set; }
        public int Index { get; set; }
        public String XmlString
        {
            get { return _xmlString; }
            set { _xmlString = value; }
        }

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }

    }


    /// <summary>
    /// 自定义AxShockwaveFlashObjects.FlashCtrl,拦截右键事件
    /// </summary>
    public class FlashCtrl : AxShockwaveFlashObjects.AxShockwaveFlash, IDropTarget
    {

        #region Windows 消息定义
        /// <summary>
        /// Mouse Move
        /// </summary>
        private const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// Left Button Up
        /// </summary>
        private const int WM_LBUTTONUP = 0x0202;
        /// <summary>
        /// Left Button Down
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// Left Button Double Click
        /// </summary>
        private const int WM_LBUTTONDBLCLK = 0x0203;
        #endregion


        /// <summary>
        /// The four drag events are declared with new, so they hide the inherited ones. A handler
        /// attached through a Control-typed reference subscribes to the base event, which the
        /// overrides below do not raise.
        /// </summary>
        public event MouseRightClickHandler MouseRightClick;
        public event MouseEventHandler MouseUp = null;
        public event MouseEventHandler MouseDown = null;
        public event MouseEventHandler MouseDbClick = null;
        public new event DragEventHandler DragEnter;
        public new event EventHandler  DragLeave;
        public new event DragEventHandler DragDrop;
        public new event DragEventHandler DragOver;
        public event MouseEventHandler MouseMove = null;

        /// <summary>
        /// Like the three overrides after it, this raises only the hiding event and does not call
        /// the base implementation.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (DragDrop != null)
            {
                DragDrop(this, e);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (DragEnter != null)
            {
                DragEnter(this, e);
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            if (DragLeave != null)
            {
                DragLeave(this, e);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (DragOver != null)
            {
                DragOver(this, e);
            }
        }

        /// <summary>
        /// 激发MouseRightClick
        /// </summary>
        /// <param name="e"></param>
        protected void OnMouseRightClick(MouseRightClickArgs e)
        {
            if (MouseRightClick != null)
            {
                MouseRightClick(this, e);
            }
        }

        protected void OnMouseLeftDBClick(MouseEventArgs e)
        {
            if (MouseDbClick != null)
            {
                MouseDbClick(this,e);
            }
        }

        /// <summary>
        /// Message Proc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Coordinates come from Cursor.Position, so handlers get screen coordinates rather
            // than positions inside the control. The message's own lParam is not read.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                if (MouseDown != null)
                    MouseDown(this, new MouseEventArgs(MouseButtons.Left, 1, Cursor.Position.X, Cursor.Position.Y, 0));
            }
            else if ((m.Msg == WM_LBUTTONUP))
            {
                // The arguments report MouseButtons.None with a click count of 0, so they do not
                // say which button was released.
                if (MouseUp != null)
                    MouseUp(this, new MouseEventArgs(MouseButtons.None, 0, Cursor.Position.X, Cursor.Position.Y, 0));
            }
            else
                if (m.Msg == WM_MOUSEMOVE)
                {
                    MouseButtons b = MouseButtons.Left;
                    // Only a wParam of exactly 1 yields Left. Any other value gives None,
                    // including the left button held together with another key or button flag.
                    if (m.WParam.ToInt64() == 1)
                    {
                        b = MouseButtons.Left;
                    }
                    else
                    {
                        b = MouseButtons.None;
                    }
                    if (MouseMove != null)
                        this.MouseMove(this, new MouseEventArgs(b, 0, Cursor.Position.X, Cursor.Position.Y, 0));
                }

            //屏蔽右鍵菜單
            //触发右键事件
            if (m.Msg == 516)
            {
                // Message 516 stops here and never reaches base.WndProc, so the player cannot act
                // on it. The event is raised with a null XML string and coordinates of 0.
                OnMouseRightClick(new MouseRightClickArgs(null, 0, 0, 0));
            }
            else if (m.Msg == WM_LBUTTONDBLCLK)
            {
                // The double-click is also kept from the player. The down, up and move messages
                // handled earlier fall through to the base call below.
                OnMouseLeftDBClick(new MouseEventArgs(MouseButtons.Left,1, Cursor.Position.X, Cursor.Position.Y, 0));
            }
            else 
            {
                // Message 7 is dropped without reaching the base procedure. Every other message is
                // passed on.
                if (m.Msg == 7)
                    return;
                base.WndProc(ref m);
            }

        }
    }
}
