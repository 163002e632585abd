/*
 * A tile showing an image and a caption taken from a data object through the member names it is
 * given, plus a small close button clipped to its icon's shape. It runs as an add tile (IsAddItem,
 * null data, visible only in edit mode), an edit tile (close button, presses forwarded as the
 * tile's own so the parent can start a drag) or a view tile (clickable image). The constructor
 * sets IsEdit before adding data bindings, and the IsEdit setter re-runs the mode setup. Clicks
 * leave through ItemClick with the data object and an opt of 0 for a view click, 1 for the add
 * tile and -1 for close.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DorlaTo.Common.Res;

namespace DorlaTo.Common.Controls.CustomList
{
    public partial class UcListItem : UserControl
    {
        #region field
        /// <summary>
        /// Outline of the close icon's non-background pixels, built once per tile.
        /// </summary>
        GraphicsPath _closeImagePath;
        Image _closeImage;
        bool _isAddItem;
        bool _isEditState;
        /// <summary>
        /// Set by a left press on the image or close button and cleared on release; click handlers
        /// act only while it is set, and WinForms raises Click before MouseUp.
        /// </summary>
        bool _isnEnableClicked;
        #endregion

        #region add state
        /// <summary>
        /// Only the add tile wires its Click here; view tiles get theirs in ChangCommonState.
        /// </summary>
        private void InitialAddState()
        {
            if (!IsAddItem) return;
            
            pctImage.MouseDown += pctImage_MouseDown;
            pctImage.MouseHover += pctImage_MouseHover;
            pctImage.MouseUp += pctImage_MouseUp;
            pctImage.Click += pctImage_Click;
        }

        /// <summary>
        /// The add tile is visible only in edit mode, where it shows the add image and caption,
        /// recentred once the text is set.
        /// </summary>
        private void ChangAddState()
        {
            if (!IsAddItem)
                return;

            if (IsEdit)
            {
                Visible = true;
                pctImage.Image = ImageResource.core_tool_add_up;
                txtComment.Text = "添加";
                txtComment_SizeChanged(null, null);
            }
            else
            {
                Visible = false;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// IsEdit runs its state changes before any binding exists. InitialCommonState then binds
        /// in view mode and InitialEditState in edit mode, never both, and the add tile binds
        /// nothing. Bindings are made only here, so later IsEdit changes keep the set chosen at
        /// construction.
        /// </summary>
        public UcListItem(object data, String imageDataMember, String commentDataMember, String canCloseDataMember, String sortNoDataMember, bool isAddItem = false,bool isEdit=false)
        {
            InitializeComponent();
            _closeImage = ImageResource.core_tool_close_up;
            _closeImagePath = NoteGraphicsPath(_closeImage);

            DataItem = data;
            ImageDataMember = imageDataMember;
            CommentDataMember = commentDataMember;
            CanCloseDataMember = canCloseDataMember;
            SortNoDataMember = sortNoDataMember;
            IsAddItem = isAddItem;
            IsEdit = isEdit;

            pctClose.Click += pctClose_Click;
            pctClose.MouseEnter += pctImage_MouseEnter;
            pctClose.MouseLeave += pctImage_MouseLeave;
            pctClose.MouseDown += pctClose_MouseDown;
            pctClose.MouseUp += pctClose_MouseUp;
            // Presses on the image also set and clear _isnEnableClicked, which pctImage_Click
            // depends on.
            pctImage.MouseDown += pctClose_MouseDown;
            pctImage.MouseUp += pctClose_MouseUp;

            pctImage.MouseDown += pctImage_MouseDown;
            pctImage.MouseHover += pctImage_MouseHover;
            pctImage.MouseUp += pctImage_MouseUp;
            txtComment.SizeChanged += txtComment_SizeChanged;

            InitialCommonState();
            InitialEditState();
            InitialAddState();
        }

        /// <summary>
        /// Re-applies the close button and add tile state, for example once UseClose holds its
        /// bound value.
        /// </summary>
        public void ChangState()
        {
            ChangCloseButton();
            ChangAddState();
        }
        #endregion

        #region method
        /// <summary>
        /// Kept in the caption label's Tag, which is bound to SortNoDataMember; reads 0 until set.
        /// Setting it pushes the value back to the data object through that binding when one
        /// exists.
        /// </summary>
        public int SortNo
        {
            get
            {
                return txtComment.Tag == null ? 0 : (int)txtComment.Tag;
            }
            set
            {
                txtComment.Tag = value;
                if (txtComment.DataBindings["Tag"] != null) txtComment.DataBindings["Tag"].WriteValue();
            }
        }
        #endregion 

        #region common state
        /// <summary>
        /// View mode binds image, caption, sort number and UseClose, and hides the close button.
        /// </summary>
        private void InitialCommonState()
        {
            if (IsAddItem || IsEdit) return;

            pctImage.DataBindings.Add("Image", DataItem, ImageDataMember, true);
            txtComment.DataBindings.Add("Text", DataItem, CommentDataMember, true);
            txtComment.DataBindings.Add("Tag", DataItem, SortNoDataMember, true);
            // UseClose is bound on the tile itself, so the data object's close flag lands in the
            // property ChangCloseButton reads.
            this.DataBindings.Add("UseClose", DataItem, CanCloseDataMember,true);
            SetCloseImage();
            pctClose.Visible = false;
        }

        private void SetCloseImage()
        {
            pctClose.Image = _closeImage;
            // Clips the button to the traced path, so only the icon's non-background pixels are
            // drawn and take clicks.
            pctClose.Region = new Region(_closeImagePath);
        }

        /// <summary>
        /// Traces a shape from a copy of the image. The top-left pixel's colour is the background
        /// key, and each horizontal run of pixels that differ from it becomes a one-pixel-high
        /// rectangle. A run still open at the end of a row is closed there: in a 16-pixel row, a
        /// run starting at column 10 gives a rectangle 6 wide. Returns null for a null image.
        /// </summary>
        private unsafe GraphicsPath NoteGraphicsPath(Image image)
        {
            if (image == null) return null;

            GraphicsPath region = new GraphicsPath(FillMode.Alternate);
            Bitmap bitmap = new Bitmap(image);

            int cols = bitmap.Width;
            int rows = bitmap.Height;

            // Locking as 32-bit premultiplied ARGB gives four bytes per pixel whatever the source
            // format.
            BitmapData bn = bitmap.LockBits(new Rectangle(0, 0, cols, rows), ImageLockMode.ReadWrite, PixelFormat.Format32bppPArgb);

            byte* pix = (byte*)bn.Scan0.ToPointer();

            // Padding bytes at the end of each row, skipped after the row's pixels are read.
            int oWidthBytes = bn.Stride - cols * 4;

            int R = *(pix + 0);
            int G = *(pix + 1);
            int B = *(pix + 2);
            int A = *(pix + 3);
            int left = -1;
            for (int row = 0; row < rows; ++row)
            {
                for (int col = 0; col < cols; ++col)
                {
                    if (left == -1 && !(*pix == R && *(pix + 1) == G && *(pix + 2) == B && *(pix + 3) == A))
                    {
                        left = col;
                    }
                    else if (left > -1 && (*pix == R && *(pix + 1) == G && *(pix + 2) == B && *(pix + 3) == A))
                    {
                        region.AddRectangle(new Rectangle(left, row, col - left - 1, 1));
                        left = -1;
                    }

                    if (col == cols - 1 && left > -1)
                    {
                        region.AddRectangle(new Rectangle(left, row, col - left + 1, 1));
                        left = -1;
                    }
                    pix += 4;
                }
                pix += oWidthBytes;
            }

            bitmap.UnlockBits(bn);
            // Only the copy is disposed; the image passed in stays usable.
            bitmap.Dispose();

            return region;
        }

        /// <summary>
        /// Centres the caption horizontally: a 93-wide tile and a 40-wide label give a left of 26,
        /// and a label wider than the tile starts at 0.
        /// </summary>
        void txtComment_SizeChanged(object sender, EventArgs e)
        {
            int left = (this.Width - txtComment.Width) / 2;
            if (left < 0) left = 0;

            txtComment.Location = new Point(left, txtComment.Location.Y);
        }

        void pctImage_Click(object sender, EventArgs e)
        {
            if (_isnEnableClicked)
            {
                if (IsEdit)
                {
                    if (IsAddItem)
                    {
                        OnItemClick(1);
                    }
                }
                else
                {
                    OnItemClick(0);
                }
            }
            
        }

        void pctClose_Click(object sender, EventArgs e)
        {
            if (_isnEnableClicked)
                OnItemClick(-1);
        }

        public event Action<object, int> ItemClick;
        private void OnItemClick(int opt)
        {
            if (ItemClick != null) ItemClick(DataItem, opt);
        } 
        #endregion

        #region field
        public bool IsAddItem
        {
            get
            {
                return _isAddItem;
            }
            set
            {
                _isAddItem = value;
            }
        }
        public bool IsEdit
        {
            get
            {
                return _isEditState;
            }
            set
            {
                _isEditState = value;
                ChangCommonState();
                ChangEditState();
                ChangAddState();
            }
        }
        #endregion

        #region common state
        /// <summary>
        /// View mode setup; Click is removed before it is added so repeated calls leave a single
        /// handler.
        /// </summary>
        private void ChangCommonState()
        {
            if (IsAddItem||IsEdit) return;
            pctClose.Visible = false;
            pctImage.BackgroundImage = null;
            pctImage.MouseEnter += pctImage_MouseEnter;
            pctImage.MouseLeave += pctImage_MouseLeave;
            pctImage.Click -= pctImage_Click;
            pctImage.Click += pctImage_Click;

        }

        public object DataItem { get; set; }

        public string ImageDataMember { get; set; }

        public string CommentDataMember { get; set; }

        public string CanCloseDataMember { get; set; }

        public string SortNoDataMember { get; set; }

        public bool UseClose { get; set; }
        #endregion
        #region mouse event

        void pctClose_MouseUp(object sender, MouseEventArgs e)
        {
            _isnEnableClicked = false;
        }

        void pctClose_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) _isnEnableClicked = true;
        }

        /// <summary>
        /// The add tile swaps its own pressed, hover and released images. An edit tile re-raises
        /// the event as the tile's own, so UcList's item_MouseDown, wired to the tile's MouseDown,
        /// sees presses on the picture.
        /// </summary>
        void pctImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsAddItem)
                pctImage.Image = ImageResource.core_tool_add_up;
            else if (IsEdit)
                OnMouseUp(e);
        }

        void pctImage_MouseHover(object sender, EventArgs e)
        {
            if (IsAddItem)
                pctImage.Image = ImageResource.core_tool_add_over;
            else if (IsEdit)
                OnMouseHover(e);
        }

        void pctImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsAddItem)
                pctImage.Image = ImageResource.core_tool_add_down;
            else if (IsEdit)
                OnMouseDown(e);
        }


        void pctImage_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        void pctImage_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        } 
        #endregion

        #region edit state

        /// <summary>
        /// Edit mode binds the same members as view mode but leaves the close button to
        /// ChangCloseButton.
        /// </summary>
        private void InitialEditState()
        {
            if (IsAddItem || !IsEdit) return;

            pctImage.DataBindings.Add("Image", DataItem, ImageDataMember, true);
            txtComment.DataBindings.Add("Text", DataItem, CommentDataMember, true);
            txtComment.DataBindings.Add("Tag", DataItem, SortNoDataMember, true);
            this.DataBindings.Add("UseClose", DataItem, CanCloseDataMember,true);
        }

        /// <summary>
        /// Edit tiles get the close button and lose the hand cursor and the image click, so
        /// pressing the picture raises no click.
        /// </summary>
        private void ChangEditState()
        {
            if (IsAddItem || !IsEdit) return;

            ChangCloseButton();
            pctImage.MouseEnter -= pctImage_MouseEnter;
            pctImage.MouseLeave -= pctImage_MouseLeave;
            pctImage.Click -= pctImage_Click;
        }

        #endregion

        /// <summary>
        /// A false UseClose shows the close button and the highlight background; true hides the
        /// button and clears both images. When this runs from the constructor, UseClose is not yet
        /// bound and is still false.
        /// </summary>
        private void ChangCloseButton()
        {
            if (IsAddItem || !IsEdit) return;

            if (!UseClose)
            {
                pctClose.Visible = true;
                SetCloseImage();
                pctImage.BackgroundImage = ImageResource.core_tool_over_bg;
            }
            else
            {
                pctClose.Visible = false;
                pctClose.Image = null;
                pctImage.BackgroundImage = null;
            }
        }  
    }
}
