/*
 * Makes a PictureBox act as a clickable button whose Image follows its state. The mouse overrides
 * call SetState, which records the state in _eopr and calls UpdateImage; StateImage turns the
 * state and Enabled into an image. Selected, set directly or by a click when Mode is true, locks
 * the state at Select, so hover and press no longer change the image. As an IButtonControl it can
 * serve as a form's accept or cancel button and pass its DialogResult to the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// PictureBox 按钮：按状态切换 Image(正常/经过/按下/选中/禁用)，可作为对话框按钮(DialogResult)。
    /// Mode=true 时点击后保持选中。
    /// </summary>
    public class PictureButton : PictureBox, IButtonControl
    {
        private EnumOpr _eopr = EnumOpr.Normal;
        private bool _selected;
        private Image _normalImage, _hoverImage, _downImage, _selectedImage, _disenabledImage;

        public PictureButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public Image NormalImage { get { return _normalImage; } set { _normalImage = value; UpdateImage(); } }
        public Image HoverImage { get { return _hoverImage; } set { _hoverImage = value; UpdateImage(); } }
        public Image DownImage { get { return _downImage; } set { _downImage = value; UpdateImage(); } }
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; UpdateImage(); } }
        public Image DisenabledImage { get { return _disenabledImage; } set { _disenabledImage = value; UpdateImage(); } }

        /// <summary>选中模式：true-点击后一直选中</summary>
        public bool Mode { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // Deselecting always returns to Normal, even with the pointer over the control,
                // until the next mouse event arrives.
                _eopr = value ? EnumOpr.Select : EnumOpr.Normal;
                UpdateImage();
            }
        }

        [Browsable(false)]
        public EnumOpr State { get { return _eopr; } }

        /// <summary>按当前状态选择图片，没有对应图片时用正常图片</summary>
        protected virtual Image StateImage()
        {
            // The Normal state falls through the switch with null, so it uses NormalImage, like
            // any state whose image is missing.
            Image img = null;
            if (!Enabled)
                img = _disenabledImage;
            else
                switch (_eopr)
                {
                    case EnumOpr.Over: img = _hoverImage; break;
                    case EnumOpr.Down: img = _downImage; break;
                    case EnumOpr.Select: img = _selectedImage; break;
                }
            return img ?? _normalImage;
        }

        protected void UpdateImage()
        {
            Image img = StateImage();
            // With no state image, a non-null Image, including one assigned directly, is cleared.
            // When both are null, nothing is assigned.
            if (img != null || Image != null)
                Image = img;
        }

        private void SetState(EnumOpr state)
        {
            // Mouse states are dropped while selected. With Mode true, a click runs MouseDown
            // (Down), then Click sets Selected (Select), then MouseUp's Over is dropped here, so
            // the selected image stays.
            if (_selected && state != EnumOpr.Select)
                return;
            _eopr = state;
            UpdateImage();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetState(EnumOpr.Over); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetState(EnumOpr.Normal); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) SetState(EnumOpr.Down);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetState(ClientRectangle.Contains(e.Location) ? EnumOpr.Over : EnumOpr.Normal);
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateImage(); }

        protected override void OnClick(EventArgs e)
        {
            if (Mode)
                Selected = true;
            // As a dialog button it closes the modal form with its result; the Click handlers, raised after, may change it.
            if (DialogResult != DialogResult.None)
            {
                Form f = FindForm();
                if (f != null) f.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        #region IButtonControl
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Being made the form's default button changes nothing in how this control is drawn.
        /// </summary>
        public void NotifyDefault(bool value) { }

        public void PerformClick()
        {
            // Clicks when the control can be selected or is visible; otherwise an AcceptButton or
            // CancelButton call does nothing.
            if (CanSelect || Visible)
                OnClick(EventArgs.Empty);
        }
        #endregion
    }
}
