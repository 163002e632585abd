/*
 * A picture element for a teaching page that loads, edits and paints one bitmap held by an
 * ImageHandler. LoadControl loads the bitmap on a background task, either from a file path when
 * TypeID is "Picture" or from decrypted bytes when it is "LPicture", then hands it back to the UI
 * thread. Editing commands either change the bitmap at once or set a pending mode, and the next
 * mouse drag over the inner PictureBox supplies the area for a crop, shape or text. Most edits end
 * with SendChangeMessage so the page model sees the change. The inner PictureBox is shown only in
 * the InPlay state; in other states the control paints the bitmap itself, drawing overlapping
 * siblings first when it is transparent.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Model.TeachModel.Object;
using System.Linq.Expressions;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using log4net;
using DorlaTo.ICore.ITeach;
using DorlaTo.ModelService.TeachAction.ObjectAction;

namespace DorlaTo.CommonCon.ImageEx
{
   /// <summary>
   /// Owns one zoomed PictureBox filling its client area and an ImageHandler holding the working
   /// bitmap; Model is cast to PictureObject throughout, so it must be one.
   /// </summary>
   public class UcImage : TeachControl
    {
       ILog _logger = LogManager.GetLogger("moduleTeach");
        #region Field

        /// <summary>
        /// Created in adddialog and disposed in DisposedReference; ChangeFile and
        /// tlsselectpic_Click use oDlg, and the SaveFileDialog is only set up and disposed in this
        /// class.
        /// </summary>
        OpenFileDialog oDlg;
        SaveFileDialog sDlg;
       /// <summary>
       /// Holds CurrentBitmap and BitmapPath; each edit, the undo-style calls and SaveData go
       /// through this one instance.
       /// </summary>
       ImageHandler imageHandler = new ImageHandler();
       /// <summary>
       /// Set while dragging in PictureBox client coordinates; on mouse up it is shifted to be
       /// relative to the displayed image, then scaled to bitmap pixels.
       /// </summary>
       Rectangle mRect;//裁剪区域
       /// <summary>
       /// Only this flag makes pbimage_Paint draw the red selection frame, so it is cleared on
       /// mouse up.
       /// </summary>
       bool mousedown = false;
         PictureBox pbimage;

       /// <summary>
       /// Zoom mode letterboxes the bitmap inside the box, which is why mouse coordinates must
       /// later be mapped through GetPictureBoxZoomSize.
       /// </summary>
       private void InitialImage()
       {
           this.pbimage = new System.Windows.Forms.PictureBox();
           this.pbimage.Dock = System.Windows.Forms.DockStyle.Fill;
           this.pbimage.Location = new System.Drawing.Point(0, 0);
           this.pbimage.Name = "pbimage";
           this.pbimage.Size = new System.Drawing.Size(363, 262);
           this.pbimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
           this.pbimage.TabIndex = 1;
           this.pbimage.TabStop = false;
           this.pbimage.BackColor = Color.White;
           this.Controls.Add(this.pbimage);
       }

       string _FileName;
       /// <summary>
       /// Acts only when the value changes; null or empty is stored but loads nothing. Loading runs
       /// on a background task and SetImage is marshalled with BeginInvoke when the handle is valid
       /// and the call came off the UI thread.
       /// </summary>
       public string FileName
       {
           get { return _FileName; }
           set
           {
               if (_FileName != value)
               {
                   _FileName = value;
                   if (!string.IsNullOrEmpty(value))
                   {
                       DorlaTo.Common.CharHelper.MultisTask.TaskHandler(2, () =>
                       {
                           LoadImage(value);
                           if (this.GetValidlHandle() && this.InvokeRequired)
                           {
                               this.BeginInvoke(new Action(SetImage));
                           }
                           else
                               SetImage();
                       });
                   }
               }
           }
       }
       /// <summary>
       /// Shows the loaded bitmap, stores its width-to-height ratio on the PictureObject, then
       /// switches to InDesign, which hides the PictureBox so this control paints the image itself.
       /// </summary>
       void SetImage()
       {
           this.pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
           this.Invalidate();
           (this.Model as PictureObject).Ratio = getRatio();
           ChangingState(ControlState.InDesign);
       }
       void LoadImage(string value)
       {
           // The bitmap is copied and the source disposed so that the file is not kept locked.
           // The file is read as a stream: a stored path keeps its '\' separators, which the
           // file API maps on Mono but GDI+ doesn't.
           Image src = Image.FromStream(new MemoryStream(File.ReadAllBytes(value)));
           Bitmap bit = new Bitmap(src);
           src.Dispose();
           // Pure white pixels become transparent, so white areas let the background painted in
           // OnPaintBackground show through.
           bit.MakeTransparent(Color.White);
           imageHandler.CurrentBitmap = bit;
           imageHandler.BitmapPath = value;
       }

       /// <summary>
       /// 获取当前图片的尺寸
       /// </summary>
       public System.Drawing.Size ImageSize
       {
           // Needs a bitmap already loaded; before that CurrentBitmap is null and reading Size
           // throws.
           get { return imageHandler.CurrentBitmap.Size; }
       }

        /// <summary>
        /// Pending mouse action chosen by InsertText, InsertSharp or CutOut; pbimage_MouseUp acts
        /// on it once and resets it to Default.
        /// </summary>
        ImageModel _imgModel = ImageModel.Default; 
        #endregion


        #region Construct Function
        /// <summary>
        /// Any exception during setup is logged and swallowed, so a control whose setup failed can
        /// still be returned without a picture box or dialogs.
        /// </summary>
        public UcImage(ITeachControlType controlType)
            : base()
        {
            try
            {
                this.ControlType = controlType;
                //初始化窗体
             
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.Paint += new PaintEventHandler(UcImage_Paint);
                InitialImage();
                adddialog();
                addevent();
            }
            catch(Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        /// <summary>
        /// Unhooks the mouse and paint handlers before releasing the bitmap and dialogs, then lets
        /// the base class finish its own cleanup last.
        /// </summary>
        protected override void DisposedReference()
        {
            removeevent();
            if (imageHandler.CurrentBitmap != null)
            {
                imageHandler.CurrentBitmap.Dispose();
                imageHandler.CurrentBitmap = null;
            }

            if (this.oDlg != null)
            {
                this.oDlg.Dispose();
            }

            if (sDlg != null)
            {
                sDlg.Dispose();
            }
            this._logger = null;
            this.oDlg = null;
            this.sDlg = null;
            base.DisposedReference();
        }
        #endregion

        #region Override TeachControl
        /// <summary>
        /// Any TypeID other than the two handled here leaves the control without a bitmap.
        /// </summary>
        public override void LoadControl()
        {
            //加载图片
            if (this.Model.TeachControlMetaValue.TypeID == "Picture")
                this.FileName = this.Model.ResourceFileName;
            else if (this.Model.TeachControlMetaValue.TypeID == "LPicture")
            {
                DorlaTo.Common.CharHelper.MultisTask.TaskHandler(2, () =>
                {
                    //学而的动画    
                    LoadLeaningPicture();
                });
            }
        }

        /// <summary>
        /// 学而的交互
        /// </summary>
        private void LoadLeaningPicture()
        {
            Image src;
            Bitmap bit;
            //加载图片
            using (MemoryStream ms = new MemoryStream((this.ControlType.TeachBus.CreateObjectModelAction("simulation") as MovieObjectAction).DecryptMovie(Model.ResourceFileName)))
            {
                // Rewinds to the start before decoding so Image.FromStream reads the whole buffer.
                ms.Seek(0, SeekOrigin.Begin);
                src = Image.FromStream(ms);
                bit = new Bitmap(src);
                src.Dispose();
            }
            imageHandler.CurrentBitmap = bit;
            imageHandler.BitmapPath = Model.ResourceFileName;

            var imgModel = this.Model as PictureObject;

            if (imgModel.NewPrj)
            {
                imgModel.ScaleHeight = this.Size.Height * 1.0f / this.Parent.Size.Height * 1.0f;
                imgModel.ScaleWidth = this.Size.Width * 1.0f / this.Parent.Size.Width * 1.0f;
            }
            // This path always marks the picture transparent, but unlike LoadImage it does not
            // turn white pixels transparent.
            imgModel.IsTransparent = true;
            SetLeaningImage(imgModel);
        }
        /// <summary>
        /// Re-posts itself to the picture box's UI thread when called from the loader task. The
        /// default size is applied only once for a new project, and clearing NewPrj keeps later
        /// loads from overriding a size the user set.
        /// </summary>
        void SetLeaningImage(PictureObject model)
        {
            if (pbimage.InvokeRequired)
            {
                pbimage.BeginInvoke(new Action<DorlaTo.Model.TeachModel.Object.PictureObject>(SetLeaningImage), model);
                return;
            }
            if (model.NewPrj)
            {
                this.Size = model.DefaultObjSize;
                model.NewPrj = false;
            }
            this.pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
            this.Invalidate();
            ChangingState(ControlState.InDesign);
        }

        /// <summary>
        /// Any mouse button starts a zero-sized selection at the press point; MouseMove grows it
        /// only while the left button is held.
        /// </summary>
        void pbimage_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
            mRect = new Rectangle(e.X, e.Y, 0, 0);
            pbimage.Invalidate();
        }

        void pbimage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dragging up or left gives a negative width or height; crop later rejects such a
                // selection.
                mRect = new Rectangle(mRect.Left, mRect.Top, e.X - mRect.Left, e.Y - mRect.Top);
                pbimage.Invalidate();
            }
        }

        /// <summary>
        /// Shifts the selection from PictureBox coordinates to coordinates relative to the
        /// letterboxed image. For example, with the image drawn at (0,40), a press at (100,90)
        /// becomes (100,50) before scaling.
        /// </summary>
        void pbimage_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle pbrect = GetPictureBoxZoomSize(pbimage);
            mRect.X -= pbrect.X;
            mRect.Y -= pbrect.Y;
            switch (_imgModel)
            {
                case ImageModel.Crop:
                    crop(pbrect);
                    this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
                    break;
                case ImageModel.InsertSharp:
                    FrmInsertSharp frm = new FrmInsertSharp();
                    // Maps display pixels to bitmap pixels: an 800-pixel-wide bitmap drawn 400
                    // wide gives a factor of 2, so x 50 becomes 100. Only the position is scaled
                    // because the shape size comes from the dialog.
                    this.mRect.X = Convert.ToInt32(imageHandler.CurrentBitmap.Width * 1.0f / pbrect.Width * 1.0f * mRect.X);
                    this.mRect.Y = Convert.ToInt32(imageHandler.CurrentBitmap.Height * 1.0f / pbrect.Height * 1.0f * mRect.Y);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        imageHandler.RestorePrevious();
                        imageHandler.InsertShape(frm.ShapeType, mRect.X, mRect.Y,
                            frm.ShapeWidth, frm.ShapeHeight, frm.ShapeColor);
                        pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                        this.Invalidate();
                        this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
                    }
                    break;
                case ImageModel.InsertText:
                    FrmInsertText textfrm = new FrmInsertText();
                    this.mRect.X = Convert.ToInt32(imageHandler.CurrentBitmap.Width * 1.0f / pbrect.Width * 1.0f * mRect.X);
                    this.mRect.Y = Convert.ToInt32(imageHandler.CurrentBitmap.Height * 1.0f / pbrect.Height * 1.0f * mRect.Y);
                    // The dialog is pre-filled with the bitmap position, and the values it returns
                    // are used, so the user may move the text before inserting it.
                    textfrm.XPosition = mRect.X;
                    textfrm.YPosition = mRect.Y;
                    if (textfrm.ShowDialog() == DialogResult.OK)
                    {
                        imageHandler.RestorePrevious();
                        imageHandler.InsertText(textfrm.DisplayText, textfrm.XPosition,
                            textfrm.YPosition, textfrm.DisplayTextFont, textfrm.DisplayTextFontSize,
                            textfrm.DisplayTextFontStyle, textfrm.DisplayTextForeColor1);
                        pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                        this.Invalidate();
                        this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
                    }
                    break;
            }

            // Reset whatever the outcome, including a cancelled dialog or a rejected crop, so each
            // chosen mode applies to exactly one drag.
            _imgModel = ImageModel.Default;
            this.Cursor = Cursors.Default;
            mousedown = false;
            pbimage.Invalidate();
        }


        /// <summary>
        /// Draws the frame in PictureBox coordinates, the same space mRect uses while the drag is
        /// in progress.
        /// </summary>
        void pbimage_Paint(object sender, PaintEventArgs e)
        {
            if (mousedown)
            {
                using (Pen p = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(p, mRect);
                }
            }
        }

        /// <summary>
        /// Width over height of the displayed image, e.g. 800x600 gives about 1.333; requires
        /// pbimage.Image to be set.
        /// </summary>
        float getRatio()
        {
            return pbimage.Image.Width * 1.0f / pbimage.Image.Height * 1.0f;
        }


      /// <summary>
      /// Returns where a Zoom-mode image is actually drawn. It prefers the PictureBox's non-public
      /// ImageRectangle and otherwise computes it. Example: box 363x262 and image 800x400 give zoom
      /// 0.45375, size 363x181 and rectangle (0,40,363,181). A null box yields an empty rectangle.
      /// </summary>
      Rectangle GetPictureBoxZoomSize(PictureBox p_PictureBox) 
      {
          if (p_PictureBox != null) 
          {
              var imageRectangle = p_PictureBox.GetType().GetProperty("ImageRectangle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
              if (imageRectangle != null)
              return (Rectangle)imageRectangle.GetValue(p_PictureBox, null);
              // Mono's PictureBox has no such property: the same rectangle, worked out here.
              Size box = p_PictureBox.ClientSize, img = p_PictureBox.Image.Size;
              float zoom = Math.Min((float)box.Width / img.Width, (float)box.Height / img.Height);
              Size size = new Size((int)(img.Width * zoom), (int)(img.Height * zoom));
              return new Rectangle((box.Width - size.Width) / 2, (box.Height - size.Height) / 2, size.Width, size.Height);
          }
          return new Rectangle(0, 0, 0, 0);
      }

      /// <summary>
      /// The picture box argument is not used; the control itself takes the rectangle's size.
      /// </summary>
      void SetPictureBoxZoomSize(PictureBox p_PictureBox, Rectangle rect)
      {
            this.Size = rect.Size;
      }

        #region event setting function

        /// <summary>
        /// Wires the drag-selection and frame-drawing handlers; removeevent must undo exactly this
        /// set.
        /// </summary>
        void addevent()
        {
            this.pbimage.MouseDown += new MouseEventHandler(pbimage_MouseDown);
            this.pbimage.MouseMove += new MouseEventHandler(pbimage_MouseMove);
            this.pbimage.MouseUp += new MouseEventHandler(pbimage_MouseUp);
            this.pbimage.Paint += new PaintEventHandler(pbimage_Paint);
        }

        void removeevent()
        {
            if (this.pbimage == null) return;
            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            this.pbimage.MouseDown -= new MouseEventHandler(pbimage_MouseDown);
            this.pbimage.MouseMove -= new MouseEventHandler(pbimage_MouseMove);
            this.pbimage.MouseUp -= new MouseEventHandler(pbimage_MouseUp);
            this.pbimage.Paint -= new PaintEventHandler(pbimage_Paint);
        }

        /// <summary>
        /// Besides the dialogs, it sets double-buffered, resize-redrawing paint styles; FilterIndex
        /// 1 selects the first entry, jpg.
        /// </summary>
        void adddialog()
        {
            // Enable buffering to prevent flickering.
            this.SetStyle(
            ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            // update styles
            this.UpdateStyles();

            oDlg = new System.Windows.Forms.OpenFileDialog();
            oDlg.RestoreDirectory = true;
            oDlg.InitialDirectory = "C:\\";
            oDlg.FilterIndex = 1;
            oDlg.Filter = "jpg Files (*.jpg)|*.jpg|gif Files (*.gif)|*.gif|png Files (*.png)|*.png |bmp Files (*.bmp)|*.bmp";

            sDlg = new System.Windows.Forms.SaveFileDialog();
            sDlg.RestoreDirectory = true;
            sDlg.InitialDirectory = "C:\\";
            sDlg.FilterIndex = 1;
            sDlg.Filter = "jpg Files (*.jpg)|*.jpg|gif Files (*.gif)|*.gif|png Files (*.png)|*.png |bmp Files (*.bmp)|*.bmp";
        }

        void UcImage_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        #endregion

        #region Paint functon
        /// <summary>
        /// Paints the bitmap only while the inner PictureBox is hidden, which ChangingState
        /// arranges for every state except InPlay.
        /// </summary>
        void UcImage_Paint(object sender, PaintEventArgs e)
        {
            if (!pbimage.Visible)
                DrawImage(e.Graphics);
        }

        #endregion

        #endregion


        #region 图片相关操作
    
        void tlsimageinfo_Click(object sender, EventArgs e)
        {
            ImageInfo imgInfo = new ImageInfo(imageHandler);
            imgInfo.ShowDialog();
        }

        void tlsselectpic_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == oDlg.ShowDialog())
            {
                // Unlike LoadImage and ChangeFile, the bitmap comes straight from Bitmap.FromFile
                // without being copied.
                imageHandler.CurrentBitmap = (Bitmap)Bitmap.FromFile(oDlg.FileName);
                imageHandler.BitmapPath = oDlg.FileName;
                pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Invalidate();
            }
        }

        void menuItemClearImage_Click(object sender, EventArgs e)
        {
            imageHandler.RestorePrevious();
            imageHandler.ClearImage();
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }

        /// <summary>
        /// The dialog opens with the current bitmap size so accepting it unchanged keeps the
        /// dimensions.
        /// </summary>
        void resizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResizeForm frm = new ResizeForm();
            frm.NewWidth = imageHandler.CurrentBitmap.Width;
            frm.NewHeight = imageHandler.CurrentBitmap.Height;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                imageHandler.RestorePrevious();
                imageHandler.Resize(frm.NewWidth, frm.NewHeight);
                pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Also reached through Effect, which adds the repaint and change notification this handler
        /// lacks.
        /// </summary>
        void invertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            imageHandler.RestorePrevious();
            imageHandler.SetInvert();
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
            this.Cursor = Cursors.Default;
        }

        void grayscaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            imageHandler.RestorePrevious();
            imageHandler.SetGrayscale();
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
            this.Invalidate();
            this.Cursor = Cursors.Default;
        }

        void contrastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ContrastForm frm = new ContrastForm();
            frm.ContrastValue = 0;
            if (DialogResult.OK == frm.ShowDialog())
            {
                this.Cursor = Cursors.WaitCursor;
                imageHandler.RestorePrevious();
                 pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Invalidate();
                this.Cursor = Cursors.Default;
            }
        }

    
        void brightnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrightnessForm frm = new BrightnessForm();
            frm.BrightnessValue = 0;
            if (DialogResult.OK == frm.ShowDialog())
            {
                this.Cursor = Cursors.WaitCursor;
                imageHandler.RestorePrevious();
                pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Invalidate();
                this.Cursor = Cursors.Default;
            }
        }

        void gammaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GammaForm frm = new GammaForm();
            // All three gamma components start at zero before the dialog opens.
            frm.RedComponent = frm.GreenComponent = frm.BlueComponent = 0;
            if (DialogResult.OK == frm.ShowDialog())
            {
                this.Cursor = Cursors.WaitCursor;
                imageHandler.RestorePrevious();
                imageHandler.SetGamma(frm.RedComponent, frm.GreenComponent, frm.BlueComponent);
                pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Invalidate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only arms the mode and cursor; the text is placed on the next completed drag in
        /// pbimage_MouseUp.
        /// </summary>
        void tlstxt_Click(object sender, EventArgs e)
        {
            _imgModel = ImageModel.InsertText;
            this.Cursor = Cursors.Cross;
        }

        void tlsimg_Click(object sender, EventArgs e)
        {
            InsertImageForm insertimageform = new InsertImageForm();
            insertimageform.XPosition = insertimageform.YPosition = 0;
            if (insertimageform.ShowDialog() == DialogResult.OK)
            {
                imageHandler.RestorePrevious();
                imageHandler.InsertImage(insertimageform.DisplayImagePath,
                    insertimageform.XPosition, insertimageform.YPosition);
                pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                this.Invalidate();
            }
        }

        void tlssharp_Click(object sender, EventArgs e)
        {
            _imgModel = ImageModel.InsertSharp;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Arms crop mode; the crop itself happens in crop when the drag ends.
        /// </summary>
        void tlscrop_Click(object sender, EventArgs e)
        {
            _imgModel = ImageModel.Crop;
            this.Cursor = Cursors.SizeAll;
        }

     
        /// <summary>
        /// rect is the displayed image area. The selection is scaled to bitmap pixels: with a
        /// bitmap 800 wide shown 400 wide, x 30 and width 100 become 60 and 200. A zero or negative
        /// size ends the crop early. A preview is drawn, the user confirms, and cancelling removes
        /// the preview.
        /// </summary>
        void crop(Rectangle rect)
        {
            // Keeps the selection in display pixels so the control can later be resized to the
            // size the user dragged.
            Rectangle old = mRect;
            //计算在原有的图形中的裁剪区域
            this.mRect.X = Convert.ToInt32(imageHandler.CurrentBitmap.Width * 1.0f / rect.Width * 1.0f * mRect.X);
            this.mRect.Y = Convert.ToInt32(imageHandler.CurrentBitmap.Height * 1.0f / rect.Height * 1.0f * mRect.Y);
            this.mRect.Width = Convert.ToInt32(imageHandler.CurrentBitmap.Width * 1.0f / rect.Width * 1.0f * mRect.Width);
            this.mRect.Height = Convert.ToInt32(imageHandler.CurrentBitmap.Height * 1.0f / rect.Height * 1.0f * mRect.Height);
            if (mRect.Height <= 0 || mRect.Width <= 0)
                return;
            this.Cursor = Cursors.WaitCursor;
            imageHandler.RestorePrevious();
            imageHandler.DrawOutCropArea(mRect.X, mRect.Y, mRect.Width, mRect.Height);
            this.Invalidate();
            if (MessageBox.Show("确认要裁剪吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                imageHandler.Crop(mRect.X, mRect.Y, mRect.Width, mRect.Height);
            else
            {
                imageHandler.RemoveCropAreaDraw();
                return;
            }
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
            this.Invalidate();
            this.Cursor = Cursors.Default;           
            // Resizes the control to the dragged area in screen pixels, not to the cropped
            // bitmap's pixel size.
            SetPictureBoxZoomSize(pbimage, old);
            this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);

        }

         void rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageHandler.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }

        
        void rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageHandler.RotateFlip(RotateFlipType.Rotate180FlipNone);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }

        
        void rotate270ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageHandler.RotateFlip(RotateFlipType.Rotate270FlipNone);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }

        
        void flipHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageHandler.RotateFlip(RotateFlipType.RotateNoneFlipX);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }

        
        /// <summary>
        /// Rotate180FlipX equals RotateNoneFlipY, so this is a vertical flip.
        /// </summary>
        void flipVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageHandler.RotateFlip(RotateFlipType.Rotate180FlipX);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);

        }

        /// <summary>
        /// Returns the bitmap to the state ResetBitmap keeps, without sending a change message.
        /// </summary>
        void tlsredo_Click(object sender, EventArgs e)
        {
            imageHandler.ResetBitmap();
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
        }
        #endregion

        /// <summary>
        /// Toggles the flag that DrawImage and OnPaintBackground read; Invalidate(true) repaints
        /// child controls as well.
        /// </summary>
        public void SetTransparent()
        {
            (this.Model as DorlaTo.Model.TeachModel.Object.PictureObject).IsTransparent = !(this.Model as DorlaTo.Model.TeachModel.Object.PictureObject).IsTransparent;
            this.Invalidate(true);
        }


        /// <summary>
        ///  重置图像
        /// </summary>
        public void Reset()
        {
            imageHandler.ResetBitmap();
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);

            this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
        }

        /// <summary>
        /// 调整图片
        /// </summary>
        /// <param name="setting"></param>
        public void AdjustSetting(ImageSetting setting)
        {
            try
            {
                imageHandler.RestorePrevious();
                Bitmap newImage = (Bitmap)imageHandler.CurrentBitmap.Clone();
                newImage = imageHandler.SetContrast(newImage, setting.Contrast);
                newImage = imageHandler.SetBrightness(newImage, (int)setting.Brightness);
                newImage = imageHandler.SetGamma(newImage, setting.RedComponent, setting.GreenComponent, setting.BlueComponent);
                pbimage.Image = newImage;
                this.Invalidate(true);
                this.Cursor = Cursors.Default;
                this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
            
        }
        /// <summary>
        /// 更新图片到缓存
        /// </summary>
        public void UpdateCache()
        {
            imageHandler.CurrentBitmap = (Bitmap)pbimage.Image;
        }

        /// <summary>
        /// 应用图像效果
        /// </summary>
        public void Effect(ImageEffect effect)
        {
            try
            {
                switch (effect)
                {
                    case ImageEffect.Invert:
                        invertToolStripMenuItem_Click(this, EventArgs.Empty);
                        break;
                    case ImageEffect.Gray:
                        grayscaleToolStripMenuItem_Click(this, EventArgs.Empty);
                        break;
                }
                this.Invalidate(true);
                this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        /// <summary>
        /// 改变文件
        /// </summary>
        public void ChangeFile()
        {
            try
            {
                if (DialogResult.OK == oDlg.ShowDialog())
                {
                    //加载图片
                    Image src = Image.FromFile(oDlg.FileName);
                    Bitmap bit = new Bitmap(src);
                    src.Dispose();
                    imageHandler.CurrentBitmap = bit;
                    imageHandler.BitmapPath = Model.ResourceFileName;
                    this.pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                    this.Invalidate(true);
                    // 保存数据
                    this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        /// <summary>
        /// 添加文字
        /// </summary>
        public void InsertText()
        {
            _imgModel = ImageModel.InsertText;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        public void InsertImage()
        {
            try
            {
                InsertImageForm insertimageform = new InsertImageForm();
                insertimageform.XPosition = insertimageform.YPosition = 0;
                if (insertimageform.ShowDialog() == DialogResult.OK)
                {
                    imageHandler.RestorePrevious();
                    imageHandler.InsertImage(insertimageform.DisplayImagePath,
                        insertimageform.XPosition, insertimageform.YPosition);
                    pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
                    this.Invalidate();
                    this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        /// <summary>
        ///  插入形状
        /// </summary>
        public void InsertSharp()
        {
            _imgModel = ImageModel.InsertSharp;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// 旋转图像
        /// </summary>
        public void rotate(RotateFlipType rote)
        {
            imageHandler.RotateFlip(rote);
            pbimage.SetImage(t => t.Image, imageHandler.CurrentBitmap);
            this.Invalidate(true);
            // 保存数据
            this.Model.ProjectModelValue.SendChangeMessage(this.Model.PageModel.NodeModelValue, this.Model.PageModel, this.Model);
        }

        /// <summary>
        /// 裁剪图片
        /// </summary>
        public void CutOut()
        {
            _imgModel = ImageModel.Crop;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Only "Picture" elements write their bitmap back to ResourceFileName. If SaveBitmap
        /// throws, base.SaveData is skipped and the error is only logged.
        /// </summary>
        public override void SaveData()
        {
            try
            {
                if (this.Model.TeachControlMetaValue.TypeID == "Picture")
                    imageHandler.SaveBitmap(this.Model.ResourceFileName);
                base.SaveData();
            }
            catch(Exception ex)
            {
                _logger.ErrorFormat(ex.ToString());
            }
        }

        public override void DataBinding()
        {
            base.DataBinding();
        }

        /// <summary>
        /// 为了播放动画 设置view和design动作
      /// </summary>
        public override void ChangingState(ControlState state)
        {
            if (state != ControlState.InPlay)
            {
                pbimage.Visible = false;
            }
            else
            {
                pbimage.Visible = true;
            }
        }

        /// <summary>
        /// BackColor is assigned only when it differs from the wanted value. The hidden PictureBox
        /// is kept the control's size so the zoom rectangle it yields matches the area being
        /// painted.
        /// </summary>
        void DrawImage(Graphics g)
        {
            //判断透明属性
            if ((this.Model as PictureObject).IsTransparent)
            {
                if (this.BackColor != Color.Transparent)
                {
                    this.BackColor = Color.Transparent;
                }
            }
            else
            {
                if (this.BackColor != Color.White)
                    this.BackColor = Color.White;
            }
            if (this.pbimage.Size != this.Size)
            {
                this.pbimage.Size = this.Size;
            }
            Rectangle pbRect = GetPictureBoxZoomSize(pbimage); 
            g.DrawImage(this.pbimage.Image, pbRect);
        }

        /// <summary>
        /// When transparent, this draws sibling controls that overlap this one and have a higher
        /// child index, which WinForms places behind it. Each is shifted by the difference in
        /// position: a sibling at Left 50 under this control at Left 120 is drawn at x -70, and the
        /// shift is undone after each.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Holds the size of the sibling being drawn so a failure can be logged with it.
            System.Drawing.Size controlSize = new System.Drawing.Size(0, 0);
            try
            {
                base.OnPaintBackground(e);
                if (!(this.Model as PictureObject).IsTransparent) return;
                //如果PictureBox控件重绘背景，光标覆盖下的控件，可通过Top/Left/Z - Order属性操作的控件进行透明化，从以下代码可看到。  
                Graphics g = e.Graphics;
                for (int i = this.Parent.Controls.GetChildIndex(this), count = this.Parent.Controls.Count - 1; count > i; count--)
                {
                    var c = this.Parent.Controls[count];
                    if (c.Bounds.IntersectsWith(this.Bounds) && c.Visible)
                    {
                        controlSize.Width = c.Width;
                        controlSize.Height = c.Height;
                        // Zero-sized or disposed siblings are skipped because a bitmap of that
                        // size cannot be created or drawn into.
                        if (c.Width == 0 || c.Height == 0 || c.IsDisposed) continue;
                        Bitmap bitmap = new Bitmap(c.Width, c.Height, g);
                        c.DrawToBitmap(bitmap, c.ClientRectangle);
                        g.TranslateTransform(c.Left - this.Left, c.Top - this.Top);
                        g.DrawImageUnscaled(bitmap, Point.Empty);
                        g.TranslateTransform(this.Left - c.Left, this.Top - c.Top);
                        bitmap.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("图片错误：control size({0}) ,ex:{1}",controlSize, ex);
            }
        }
    }
}
