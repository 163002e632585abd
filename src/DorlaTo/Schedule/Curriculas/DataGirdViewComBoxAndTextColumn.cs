/*
 * Edits a timetable column through a drop-down box that also accepts typed text. When editing
 * starts, the cell fills the drop-down with the subject names read from the XML file plus every
 * non-blank value already in cells of this type anywhere in the grid. Those names are sorted, and
 * duplicates are dropped. The cell's own value is then put into the text. Each text change marks
 * the control as changed and flags the current cell dirty, and the grid reads the value back as
 * the plain text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DorlaTo.Schedule.Curriculas
{
    /// <summary>
    /// Timetable column of a weekday's courses: a course is typed in, or picked from the
    /// subjects (config\schedule\Subject.xml, element text or attribute "name") and the courses
    /// already in the timetable.
    /// </summary>
    public class DataGirdViewComBoxAndTextColumn : DataGridViewColumn
    {
        /// <summary>
        /// The column uses this cell as its template, so every row it creates gets a cell of this
        /// type.
        /// </summary>
        public DataGirdViewComBoxAndTextColumn() : base(new DataGirdViewComBoxAndTextCell())
        {
        }
    }

    public class DataGirdViewComBoxAndTextCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(ComBoxAndTextEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base set-up runs first, and the list and text are filled in afterwards.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var control = DataGridView.EditingControl as ComBoxAndTextEditingControl;
            if (control == null)
            {
                return;
            }
            // The SortedSet sorts with the default string comparer and keeps one copy of each
            // name. For example, subjects "Math" and "Art" plus a cell holding "Math" give the
            // list "Art", "Math".
            var names = new SortedSet<string>(ReadSubjects());
            foreach (DataGridViewRow row in DataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Only cells of this type count, including the cell being edited. Values are
                    // trimmed, so " Math" and "Math" give one entry. Null or all-blank values are
                    // skipped.
                    if (cell is DataGirdViewComBoxAndTextCell && cell.Value != null && cell.Value.ToString().Trim() != "")
                    {
                        names.Add(cell.Value.ToString().Trim());
                    }
                }
            }
            // The editing control may be left over from an earlier edit, so its old items are
            // cleared first.
            control.Items.Clear();
            foreach (string name in names)
            {
                control.Items.Add(name);
            }
            // The text is set after the list is rebuilt. A null cell value shows as empty text.
            control.Text = Value == null ? "" : Value.ToString();
        }

        /// <summary>
        /// A missing file gives an empty list. Each child of the root element gives its "name"
        /// attribute if it has one, and its inner text otherwise. A present but empty attribute is
        /// skipped and does not fall back to the text. For example, &lt;s name="Math"/&gt; gives
        /// "Math", and &lt;s&gt;Art&lt;/s&gt; gives "Art".
        /// </summary>
        private static IEnumerable<string> ReadSubjects()
        {
            var list = new List<string>();
            if (!File.Exists(ScheduleFiledeFine.SubjectConfig))
            {
                return list;
            }
            var doc = new XmlDocument();
            doc.Load(ScheduleFiledeFine.SubjectConfig);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                var attr = node.Attributes == null ? null : node.Attributes["name"];
                string name = attr != null ? attr.Value : node.InnerText;
                if (!string.IsNullOrEmpty(name))
                {
                    list.Add(name.Trim());
                }
            }
            return list;
        }
    }

    public class ComBoxAndTextEditingControl : ComboBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Set on any text change. The grid reads and resets it through EditingControlValueChanged.
        /// </summary>
        private bool _valueChanged;

        public ComBoxAndTextEditingControl()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _valueChanged = true;
            if (EditingControlDataGridView != null)
            {
                // Flagging the cell dirty makes the grid treat the typed text as an uncommitted
                // change. The null check covers text changes made before the grid has attached the
                // control.
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// The arrow, Home and End keys stay with the box for caret and list movement. For example,
        /// Up returns true, so it moves within the list rather than to another grid row. Any other
        /// key goes to the grid whenever the grid wants it.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        /// <summary>
        /// With selectAll, the whole text is selected, so typing replaces it.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
        }
    }
}
