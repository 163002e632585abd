/*
 * Lets a user edit a time range in a DataGridView cell using two masked boxes inherited from
 * UcDateInput, mktime1 for the start and mktime2 for the end. The cell value travels as one
 * string: SetValue splits it into the two boxes and GetValue joins them with a hyphen. When either
 * box loses focus, its text is checked; rejected text is cleared, and accepted text leads to
 * NotifyDataGridViewOfValueChange, which sets valueChanged and marks the grid's current cell
 * dirty. OnLeave marks the cell dirty again when the whole control loses focus, so the grid then
 * reads the value back through GetEditingControlFormattedValue.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.Schedule.Curriculas
{
    /// <summary>
    /// 带验证功能的textbox
    /// 再给dgv复杂的时间编辑是一个禁止编辑的自定义列
    /// 先添加一个文本框，然后自定义的编辑控件会设置文本框的text
    /// </summary>
    public class UcInputEditingControl : UcDateInput, IDataGridViewEditingControl
    {
        /// <summary>
        /// Row index assigned by the grid through EditingControlRowIndex; it is stored and returned
        /// unchanged.
        /// </summary>
        protected int rowIndex;

        /// <summary>
        /// Hosting grid, assigned by the grid through EditingControlDataGridView; dirty
        /// notifications reach the grid only once this is set.
        /// </summary>
        protected DataGridView dataGridView;

        /// <summary>
        /// Backing field for EditingControlValueChanged; every notification path sets it to true.
        /// </summary>
        protected bool valueChanged;

        public UcInputEditingControl()
        {
            mktime1.Leave += new EventHandler(maskedTextBox1_Leave);
            mktime2.Leave += new EventHandler(maskedTextBox2_Leave);
        }

        void maskedTextBox2_Leave(object sender, EventArgs e)
        {
            // When checkmasktext rejects the end time, the box is emptied and the grid is not
            // notified, so the cell keeps its old value.
            if (!checkmasktext(mktime2.Text))
            {
                mktime2.Text = "";
                return;
            }



            // A failed checkdate keeps the typed text but also skips the notification.
            if (!checkdate()) return;
            NotifyDataGridViewOfValueChange();
        }

        void maskedTextBox1_Leave(object sender, EventArgs e)
        {
            if (!checkmasktext(mktime1.Text))
            {
                mktime1.Text = "";
                return;
            }

            if (!checkdate()) return;
            NotifyDataGridViewOfValueChange();
        }

        private void UcInputEditingControl_Leave(object sender, EventArgs e)
        {
            NotifyDataGridViewOfValueChange();
        }

        /// <summary>
        /// 值更改通知
        /// </summary>
        protected virtual void NotifyDataGridViewOfValueChange()
        {
            valueChanged = true;
            EditingControlValueChanged = true;
            // Without an assigned grid the notification is skipped, but the changed flag is still
            // set.
            if (dataGridView != null)
            {
                dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        #region Implementation of IDataGridViewEditingControl

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return GetValue();
            }
            set
            {
                // Forwards the text form of the value to SetValue.
                SetValue(value.ToString());
            }
        }

        /// <summary>
        /// 设置string到刚刚的编辑框
        /// </summary>
        public void SetValue(string value)
        {
            //当写入模板时需传入 开始和时间段 2个值
            if (value.Length > 2)
            {
                // Expects GetValue's layout: five characters for the start, one separator, then
                // the end. For example, "08:00-09:30" gives "08:00" and "09:30". Values of two
                // characters or fewer leave both boxes as they were.
                mktime1.Text = value.Substring(0, 5);
                mktime2.Text = value.Substring(6);
            }
        }

        private string GetValue()
        {
            // Given "08:00" and "09:30", this returns "08:00-09:30"; two empty boxes give "-".
            return string.Format("{0}-{1}", mktime1.Text, mktime2.Text);
        }


        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the same string for every context.
            return GetValue();
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // 确定某个指定的键是否为编辑控件的输入键或 
            // 数据网格视图是否应处理指定键
            switch (keyData & Keys.KeyCode)
            {
                // Masking with Keys.KeyCode drops modifiers, so Shift+Left also counts. These
                // navigation keys stay with the control, while every other key returns false and
                // is left to the grid; dataGridViewWantsInputKey is never consulted.
                case Keys.PageDown:
                case Keys.PageUp:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 参数都没有用到
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            // The grid keeps the control where it is when the value changes.
            get { return false; }
        }

        /// <summary>
        /// 赋值当前单元格的行
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        /// <summary>
        /// 设置当前单元格样式
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
            // Docking to Fill makes the control occupy the grid's whole editing panel.
            Dock = DockStyle.Fill;
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        #endregion

        /// <summary>
        /// 离开框框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // Marks the value changed even when a box was just emptied. EditingControlDataGridView
            // is used here without a null check, so the grid must already be assigned. The dirty
            // flag is set before base.OnLeave raises the Leave event.
            valueChanged = true;

            //将当前编辑格设置为脏的  设置为True表示脏
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnLeave(e);
        }
    }
}
