using System.Windows.Forms;

namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// One cell of the table size picker: its row and column (from 1) and whether it lies inside
    /// the picked area.
    /// </summary>
    public class UcTabEx : Panel
    {
        public bool IsSelect { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }
}
