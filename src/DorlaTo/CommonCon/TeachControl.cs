using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.CommonCon
{
    /// <summary>
    /// Base of the controls placed on a courseware page: the view and the ITeachControl of one
    /// teaching object. Subclasses override the steps they need.
    /// </summary>
    public class TeachControl : UserControl, ITeachControl
    {
        public TeachControl()
        {
            Disposed += (s, e) => DisposedReference();
        }

        /// <summary>
        /// The control type that created this control.
        /// </summary>
        public ITeachControlType ControlType { get; set; }

        public TeachObjectBase Model { get; set; }

        /// <summary>
        /// The state last set by ChangingState.
        /// </summary>
        public ControlState State { get; private set; }

        public virtual void Initialize(params object[] paramters)
        {
        }

        public virtual void LoadControl()
        {
        }

        public virtual void UnLoadControl()
        {
        }

        public virtual void SaveData()
        {
        }

        public virtual void DataBinding()
        {
        }

        public virtual void ChangingState(ControlState state)
        {
            State = state;
        }

        public Control View
        {
            get { return this; }
        }

        public Rectangle ShowPreviewToolBound
        {
            get { return GetPreviewToolBound(); }
        }

        /// <summary>
        /// Where the preview toolbar shows, relative to the control: by default the control's own
        /// area.
        /// </summary>
        public virtual Rectangle GetPreviewToolBound()
        {
            return new Rectangle(0, 0, Width, Height);
        }

        public virtual void RefreshControl()
        {
            Refresh();
        }

        public virtual void Print(Graphics g, IntPtr hdc)
        {
            if (Width <= 0 || Height <= 0) return;
            using (Bitmap bmp = new Bitmap(Width, Height))
            {
                DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
                g.DrawImage(bmp, Location);
            }
        }

        /// <summary>
        /// Drops references when the control is disposed.
        /// </summary>
        protected virtual void DisposedReference()
        {
        }
    }
}
