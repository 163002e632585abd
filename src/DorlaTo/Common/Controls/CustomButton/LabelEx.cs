/*
 * Makes a label act as a selectable item. The Selected flag, through ApplyState, swaps the real
 * BackColor and ForeColor between a normal pair and a selected pair. The BackColor override
 * records any colour set from outside as the normal background, so deselecting restores it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// 可选中的标签按钮：选中时背景为 SelectedColor、文字为 SelectedForeColor，
    /// 未选中时文字为 NormalForeColor；鼠标经过时显示手形。
    /// </summary>
    public class LabelEx : Label
    {
        private bool _selected;
        private Color _normalBackColor;
        private Color _normalForeColor = Color.Black;
        private Color _selectedColor = Color.FromArgb(134, 189, 235);
        private Color _selectedForeColor = Color.White;

        public LabelEx()
        {
            Cursor = Cursors.Hand;
            // Captures the starting background so that ApplyState can restore it on deselect even
            // if BackColor was never set.
            _normalBackColor = BackColor;
        }

        public Color NormalForeColor
        {
            get { return _normalForeColor; }
            set { _normalForeColor = value; ApplyState(); }
        }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set { _selectedColor = value; ApplyState(); }
        }

        public Color SelectedForeColor
        {
            get { return _selectedForeColor; }
            set { _selectedForeColor = value; ApplyState(); }
        }

        [DefaultValue(false)]
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; ApplyState(); }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // The colour set from outside is the unselected background.
                _normalBackColor = value;
                // While selected, the new colour is only stored; it appears once Selected becomes
                // false.
                if (!_selected) base.BackColor = value;
            }
        }

        /// <summary>
        /// Runs only from the property setters, so the Black NormalForeColor applies once one of
        /// them is set. A ForeColor set directly is overwritten on the next call.
        /// </summary>
        private void ApplyState()
        {
            base.BackColor = _selected ? _selectedColor : _normalBackColor;
            base.ForeColor = _selected ? _selectedForeColor : _normalForeColor;
        }
    }
}
