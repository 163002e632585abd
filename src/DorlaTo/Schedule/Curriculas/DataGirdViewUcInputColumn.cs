/*
 * Edits a lesson-time column through UcInputEditingControl. When editing starts, the cell hands
 * the control its current value as text.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.Schedule.Curriculas
{
    /// <summary>
    /// Timetable column of lesson times, edited with UcInputEditingControl ("HH:mm-HH:mm").
    /// </summary>
    public class DataGirdViewUcInputColumn : DataGridViewColumn
    {
        public DataGirdViewUcInputColumn() : base(new DataGirdViewUcInputCell())
        {
        }
    }

    public class DataGirdViewUcInputCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(UcInputEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var control = DataGridView.EditingControl as UcInputEditingControl;
            if (control != null)
            {
                // The value goes in through SetValue after the base set-up. A null cell value is
                // passed as an empty string.
                control.SetValue(Value == null ? "" : Value.ToString());
            }
        }
    }
}
