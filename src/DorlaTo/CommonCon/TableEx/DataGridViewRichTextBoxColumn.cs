using System.Windows.Forms;

namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// Table column whose cells hold the cell text of the table control.
    /// </summary>
    public class DataGridViewRichTextBoxColumn : DataGridViewColumn
    {
        public DataGridViewRichTextBoxColumn()
            : base(new DataGridViewRichTextBoxCell())
        {
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    /// <summary>
    /// Table cell edited as text; its style (alignment, font, colours, CellStyleEx in Style.Tag)
    /// is kept by the table control.
    /// </summary>
    public class DataGridViewRichTextBoxCell : DataGridViewTextBoxCell
    {
    }
}
