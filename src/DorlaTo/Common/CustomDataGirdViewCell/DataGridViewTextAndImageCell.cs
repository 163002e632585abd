/*
 * A DataGridView text column and cell pair that draws an image to the left of each cell's text.
 * The column holds a default image and widens the left padding of DefaultCellStyle to the image
 * width, so text starts after the image. Its CellTemplate is a TextAndImageCell, so new cells are
 * of that type. A cell uses its own image if one is set and otherwise falls back to its column's
 * image. Paint draws that image over the normal cell rendering.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorlaTo.Common.CustomDataGirdViewCell
{
    public class DataGridViewTextBoxImage : DataGridViewTextBoxColumn
    {
        private Image imageValue;
        private Size imageSize;

        public DataGridViewTextBoxImage()
            : base()
        {
            this.CellTemplate = new TextAndImageCell();
        }


        /// <summary>
        /// base.Clone returns the same runtime type, so the cast succeeds; the image fields are
        /// copied by hand because the base class does not know them.
        /// </summary>
        public override object Clone()
        {
            DataGridViewTextBoxImage c = base.Clone() as DataGridViewTextBoxImage;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }

        public Image Image
        {
            get
            {
                return this.imageValue;
            }
            set
            {
                // Setting null clears the image but leaves imageSize and the padding unchanged.
                if (this.Image != value)
                {
                    this.imageValue = value;
                    if (value != null)
                    {
                        this.imageSize = value.Size;

                        // The left padding becomes the image width, and the other sides are kept.
                        // A 16x16 image with inherited padding (0,2,0,2) gives Padding(16,2,0,2).
                        if (this.InheritedStyle != null)
                        {
                            Padding inheritedPadding = this.InheritedStyle.Padding;
                            this.DefaultCellStyle.Padding = new Padding(this.imageSize.Width, inheritedPadding.Top, inheritedPadding.Right, inheritedPadding.Bottom);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null if CellTemplate was replaced with another cell type.
        /// </summary>
        private TextAndImageCell TextAndImageCellTemplate
        {
            get
            {
                return this.CellTemplate as TextAndImageCell;
            }
        }

        internal Size ImageSize
        {
            get
            {
                return this.imageSize;
            }
        }

    }

    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        private Image imageValue;
        private Size imageSize;

        public override object Clone()
        {
            TextAndImageCell c = base.Clone() as TextAndImageCell;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }

        public Image Image
        {
            get
            {
                // A cell that is not in a DataGridViewTextBoxImage column reports no image, even
                // if imageValue is set, so Paint draws nothing.
                if (this.OwningColumn == null || this.OwningTextAndImageColumn == null)
                {
                    return null;
                }
                else
                {
                    if (this.imageValue != null)
                    {
                        return this.imageValue;
                    }
                    else
                    {
                        return this.OwningTextAndImageColumn.Image;
                    }
                }
            }
            set
            {
                this.imageValue = value;
                if (value != null)
                {
                    this.imageSize = value.Size;
                }
                else
                {
                    // Clearing the cell image still reserves a 16-pixel left padding.
                    this.imageSize = new Size(16, 16);
                }
                Padding inheritedPadding = this.InheritedStyle.Padding;
                this.Style.Padding = new Padding(this.imageSize.Width, inheritedPadding.Top, inheritedPadding.Right, inheritedPadding.Bottom);
            }
        }

        /// <summary>
        /// The base cell paints background and text first, so the image is drawn on top, inside the
        /// left padding.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (this.Image != null)
            {
                // The container keeps SetClip and PageUnit local: EndContainer restores the
                // previous graphics state.
                GraphicsContainer container = graphics.BeginContainer();
                graphics.SetClip(cellBounds);
                // x is one pixel inside the left edge, and y centres the image vertically. A
                // 24-pixel-high cell with a 16-pixel image gives top + 4.
                graphics.DrawImageUnscaled(this.Image, cellBounds.Location.X + 1, cellBounds.Location.Y + (cellBounds.Height - this.Image.Height) / 2, 5, 5);
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.EndContainer(container);
            }
        }

        private DataGridViewTextBoxImage OwningTextAndImageColumn
        {
            get
            {
                return base.OwningColumn as DataGridViewTextBoxImage;
            }
        }
    }
}
