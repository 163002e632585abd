using System.Windows.Forms;

namespace DorlaTo.CommonCon.TableEx
{
    /// <summary>
    /// Converts between the text alignment of the toolbar (HorizontalAlignment, saved as its int
    /// value) and the cell alignment of the table (DataGridViewContentAlignment, vertically
    /// centred).
    /// </summary>
    public class Alignmenthelper
    {
        private static readonly Alignmenthelper _instance = new Alignmenthelper();

        public static Alignmenthelper GetInstance()
        {
            return _instance;
        }

        public DataGridViewContentAlignment Change(HorizontalAlignment align)
        {
            switch (align)
            {
                case HorizontalAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case HorizontalAlignment.Right:
                    return DataGridViewContentAlignment.MiddleRight;
                default:
                    return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        public DataGridViewContentAlignment Change(int align)
        {
            return Change((HorizontalAlignment)align);
        }

        public HorizontalAlignment Change(DataGridViewContentAlignment align)
        {
            switch (align)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }
    }
}
