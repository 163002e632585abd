/*
 * Shows a column of page thumbnails in a borderless popup, built over a shared SortedDictionary of
 * TransPanel pages keyed by page index. The Load handler builds one UCThumItem per key and decodes
 * each page's ThumByte, using it directly or through a scaled copy depending on the OS label from
 * GetVersionOs; Refresh later rebuilds the same list. Clicks on items, on the add and delete
 * buttons and on the close button become the public events, and the chosen key is passed through
 * the form's Tag. Selection and scrolling share _currentucitem, _currentindex, showcount and
 * cuttentPointY, and a one-shot 500 ms timer scrolls to the current item after each rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.BlackBord.controls;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DorlaTo.Common.Extension;
using DorlaTo.BlackBord.Services;
using DorlaTo.Common.Res;
namespace DorlaTo.BlackBord.Draw
{
    /// <summary>
    /// 缩略图窗体
    /// </summary>
    public partial class ThumFrm : Form
    {
        /// <summary>
        /// Raised by the add button; the selected item's key is put into this form's Tag first, so
        /// handlers read the key from Tag.
        /// </summary>
        public event EventHandler<EventArgs> AddEvent;
        /// <summary>
        /// Raised by the delete button the same way, with the selected key in Tag; this form
        /// removes no item itself, so the list changes only when Refresh or ChangeSelectThumItem
        /// runs.
        /// </summary>
        public event EventHandler<EventArgs> DeleteEvent;
        /// <summary>
        /// Raised when a different item is clicked while IsFanYe is false; Tag holds the new key,
        /// and IsFanYe is set to true just before raising.
        /// </summary>
        public event EventHandler<EventArgs> SelectEvent;
        /// <summary>
        /// Raised by the close button after IsShow is set to false; the handler does not hide or
        /// close the form itself.
        /// </summary>
        public event EventHandler<EventArgs> CloseEvent;
        #region 变更量
        /// <summary>
        /// 所属控件
        /// </summary>
        private Control _ctrl;
        /// <summary>
        /// Control whose screen origin adjust uses to place this form; while it is null, adjust
        /// does nothing.
        /// </summary>
        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }
        /// <summary>
        /// 所属按钮
        /// </summary>
        private Control _btnclick;
        public Control OwnerBtnclick
        {
            get { return _btnclick; }
            set { _btnclick = value; }
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        /// 当前Y
        /// </summary>
        int CurrentY = 20;
        /// <summary>
        /// The page dictionary passed to the constructor, held by reference, so pages the owner
        /// adds or removes show up on the next Refresh; its sorted key order sets the top-to-bottom
        /// order of the items.
        /// </summary>
        SortedDictionary<int, TransPanel> _dicbordPanelList;
        /// <summary>
        /// The item drawn as selected. The add, delete and select handlers read its Tag, so an item
        /// has to be selected before those are used; Initcontrol sets it only when a key equals the
        /// start index.
        /// </summary>
        UCThumItem _currentucitem;
        /// <summary>
        /// Page count when the list was last built; ChangeSelectThumItem treats any index above
        /// Count - 1 as a page not yet shown, which matches only while the keys run 0..Count-1.
        /// </summary>
        int CurrentCount;
        /// <summary>
        /// Key of the current item; ChangeScrollPoint compares a new index with it to tell moving
        /// down from moving up.
        /// </summary>
        int _currentindex;
        /// <summary>
        /// Row step used by the scroll arithmetic, one pixel less than the 94-pixel pitch used to
        /// lay the items out.
        /// </summary>
        int itemzl = 93;
        /// <summary>
        /// Whole items that fit in the panel: (Height - 20) / 94, so a 420-pixel form gives 400 /
        /// 94 = 4. It stays 0 until Initcontrol runs.
        /// </summary>
        int showcount;
        /// <summary>
        /// One-shot timer started after each build; its tick scrolls to the current item once and
        /// then stops itself.
        /// </summary>
        Timer _mytimer;
        Win32API _mywin32API;
        public bool IsAdd;
        public bool IsDelete;
        /// <summary>
        /// While true, clicks on items are ignored. ucitem_SelectEvent sets it before raising
        /// SelectEvent and this class never clears it, so outside code has to set it back to false
        /// before the next selection.
        /// </summary>
        public bool IsFanYe;
        /// <summary>
        /// Last vertical scroll offset applied; ChangeScrollPoint reapplies it when the new index
        /// does not start a new screen.
        /// </summary>
        private int cuttentPointY;
        /// <summary>
        /// Scroll offset at which the mouse-wheel handler next copies the panel position into
        /// scrollBarEx1; it starts at itemzl * showcount (93 * 4 = 372) and doubles each time it is
        /// reached.
        /// </summary>
        private int wheelValue;
        #endregion

        #region 构造方法
        public ThumFrm(SortedDictionary<int, TransPanel> dic, int index)
        {
            // InitializeComponent must run first because every line after it uses the designer
            // controls. Items are not built here: RegisterEvent hooks Load, and ThumFrm_Load calls
            // Initcontrol with the saved index, by which time _OSV below is already set.
            InitializeComponent();
            label1.Font = FontHelper.Instance.SongTiFont(12,FontStyle.Regular);
            _dicbordPanelList = dic;
            ImageInitcontrol();
            _currentindex = index;
            // The tick fires 500 ms after Initcontrol or Refresh enables the timer, so the scroll
            // happens after the new items have been added to the panel.
            _mytimer = new Timer();
            _mytimer.Interval = 500;
            _mytimer.Tick += new EventHandler(_mytimer_Tick);
            RegisterEvent();
            // OS label cached for the image-path choice in Initcontrol, Refresh and RefreshImage:
            // "win7" assigns the decoded bitmap as is, and any other label goes through
            // SetThumImageEx.
            _OSV = GetVersionOs();
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Initcontrol(int index)
        {
            // Recomputes the visible count from the current height before anything scrolls,
            // because ChangeScrollPoint and ChangeScrollPointEx divide by it.
            showcount =(this.Height-20) / 94;
            wheelValue = itemzl * showcount;
           
            // SortedDictionary enumerates keys in ascending order, and each item is placed by its
            // position, not its key: the first three land at y = 20, 114 and 208 even if the keys
            // have gaps.
            foreach (int key in _dicbordPanelList.Keys)
            {
                UCThumItem ucitem = new UCThumItem();
                // Only the item whose key equals the start index is marked; if no key matches,
                // _currentucitem stays null.
                if (index == key)
                {
                    ucitem.IsSelect = true;
                    _currentucitem = ucitem;
                }
                ucitem.Location = new Point(13, CurrentY);
                // The caption number is key + 1, so key 0 shows as page 1.
                ucitem.Initcontrol(key + 1);
                ucitem.SelectEvent += new EventHandler<EventArgs>(ucitem_SelectEvent);
                // Tag keeps the dictionary key; selection, add, delete and scroll code convert it
                // back with Convert.ToInt32.
                ucitem.Tag = key;
                pnlcontent.Controls.Add(ucitem);
                // Pages with a null or empty ThumByte keep a blank item.
                if (_dicbordPanelList[key].ThumByte != null && _dicbordPanelList[key].ThumByte.Length != 0)
                {
                    if (_OSV == "win7")
                    {
                        ucitem.pnlThum.SetImage(t => t.BackgroundImage, CaptureWindows.BytesToBitmap(_dicbordPanelList[key].ThumByte));
                    }
                    else
                    {
                       SetThumImageEx(key, ucitem);
                    }
                }
                // Fixed 94-pixel pitch between item tops.
                CurrentY = CurrentY + 94;
            }
            CurrentCount = _dicbordPanelList.Count;
            _currentindex = index;
            // Starts the one-shot scroll to _currentindex (see _mytimer_Tick).
            _mytimer.Enabled = true;
            // Must follow the loop, because ShowScroll reads CurrentCount and the panel's scroll
            // maximum, which the added items produce.
            ShowScroll();
            // Created once here; Refresh does not create it again.
            _mywin32API = new Win32API();
            _mywin32API._MainPanel = pnlcontent;
            _mywin32API.scrollBarEx1 = scrollBarEx1;
        }

        #endregion
        #region 刷新界面
        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="index"></param>
        public void Refresh(int index)
        {
            // The children are copied into an array before Clear so each old item can still be
            // reached and disposed afterward.
            Control[] oldctrls = new Control[this.pnlcontent.Controls.Count];
            this.pnlcontent.Controls.CopyTo(oldctrls, 0);
            this.pnlcontent.Controls.Clear();
            foreach (Control oldctrl in oldctrls)
            {
                UCThumItem olditem = oldctrl as UCThumItem;
                if (olditem != null)
                {
                    // SetImage disposes the picture it replaces.
                    olditem.pnlThum.SetImage(t => t.BackgroundImage, null);
                }
                oldctrl.Dispose();
            }
            // Layout restarts at the top; the rebuild below follows the same steps as Initcontrol.
            CurrentY = 20;
            _currentindex = index;
            // Recomputed so that a form resized since the last build gets the new number of
            // visible items.
            showcount = (this.Height - 20) / 94;
            wheelValue = itemzl * showcount;
            foreach (int key in _dicbordPanelList.Keys)
            {
                UCThumItem ucitem = new UCThumItem();
                if (index == key)
                {
                    ucitem.IsSelect = true;
                    _currentucitem = ucitem;
                }
                ucitem.Location = new Point(13, CurrentY);
                ucitem.Initcontrol(key + 1);
                ucitem.SelectEvent += new EventHandler<EventArgs>(ucitem_SelectEvent);
                ucitem.Tag = key;
                pnlcontent.Controls.Add(ucitem);
                if (_dicbordPanelList[key].ThumByte != null && _dicbordPanelList[key].ThumByte.Length != 0)
                {
                    if (_OSV == "win7")
                    {
                        ucitem.pnlThum.SetImage(t => t.BackgroundImage, CaptureWindows.BytesToBitmap(_dicbordPanelList[key].ThumByte));
                    }
                    else
                    {
                        SetThumImageEx(key, ucitem);
                    }
                }
                CurrentY = CurrentY + 94;
            }

            CurrentCount = _dicbordPanelList.Count;
            _currentindex = index;
              // Restarts the delayed scroll so the selected item is brought into view after the
              // rebuild.
              _mytimer.Enabled = true;
            ShowScroll();
        }
        #endregion

        #region 删除页面
        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="index"></param>
        private void DeleteConntrol(int index)
        {
            foreach (Control ctroli in this.pnlcontent.Controls)
            {
                if (Convert.ToInt32(ctroli.Tag.ToString()) != index - 1)
                {
                    this.pnlcontent.Controls.Remove(ctroli);
                }
            }
        }
        #endregion

        #region 刷新当前选中的Item标签
        /// <summary>
        /// 刷新当前选中的标签
        /// </summary>
        /// <param name="index"></param>
        public void RefreshImage(int index)
        {
            // Only the selected item is updated, and only when its key equals index; for any other
            // index nothing changes. Convert.ToInt32 turns the boxed key in Tag back into an int.
            if (_currentucitem != null && Convert.ToInt32(_currentucitem.Tag) == index)
            {
                // A null or empty ThumByte leaves the current picture in place.
                if (_dicbordPanelList[index].ThumByte != null && _dicbordPanelList[index].ThumByte.Length != 0)
                {
                    if (_OSV == "win7")
                    {
                        _currentucitem.pnlThum.SetImage(t => t.BackgroundImage, CaptureWindows.BytesToBitmap(_dicbordPanelList[index].ThumByte));
                    }
                    else
                    {
                        SetThumImageEx(index, _currentucitem);
                    }
                }
            }
        }
        #endregion
       private string _OSV;
       private Bitmap AddTempImage;

        #region 绘制图片
       private void DrawThum(int index, UCThumItem itemchild)
       {
           try
           {
               Bitmap img = new Bitmap(100, 76);
               Graphics gra = Graphics.FromImage(img);
               gra.SmoothingMode = SmoothingMode.AntiAlias;
               gra.PixelOffsetMode = PixelOffsetMode.HighQuality;
               gra.Clear(Color.FromArgb(58, 114, 93));
               foreach (Shape shape in _dicbordPanelList[index].DrawObj.ListShape)
               {
                   if (shape._points.Count > 0)
                   {
                       Pen p = new Pen(shape.Color, 1f);
                       if (shape.Width == 55f)
                       {
                           p.Width = 2f;
                       }
                       p.StartCap = LineCap.Round;
                       p.EndCap = LineCap.Round;
                       p.LineJoin = LineJoin.Round;
                       Brush b = new SolidBrush(shape.Color);
                       List<Point> lp = new List<Point>();
                       double height = 76d / shape.FrmHeight;
                       double width = 100d / shape.FrmWidth;
                       foreach (Point point in shape._points)
                       {
                           Point newpoint = new Point((int)(point.X * width), (int)(point.Y * height));
                           lp.Add(newpoint);
                       }
                       if (lp.Count == 1)
                       {
                           #region 绘制点
                           if (shape.Width == 55f)
                           {
                               for (int i = 1; i < lp.Count; i++)
                               {
                                   gra.FillEllipse(b, lp[i - 1].X - (int)(87*width), lp[i - 1].Y - (int)(87*width), (int)(width * 174), (int)(width * 174));
                               }
                           }
                           #endregion
                       }
                       else
                       {
                           if (shape.Width == 55f)
                           {
                               #region 橡皮
                               for (int i = 1; i < lp.Count; i++)
                               {
                                   gra.FillEllipse(b, lp[i - 1].X - (int)(87*width), lp[i - 1].Y - (int)(87*width), (int)(width * 174), (int)(width * 174));
                               }
                               #endregion
                           }
                           else
                           {
                               #region 画笔
                               gra.DrawLines(p, lp.ToArray());
                               #endregion
                           }
                       }
                       lp.Clear();
                       p.Dispose();
                       p = null;
                       b.Dispose();
                       b = null;
                   }
               }
               Graphics itemgra = itemchild.pnlThum.CreateGraphics();
               itemgra.SmoothingMode = SmoothingMode.AntiAlias;
               itemgra.PixelOffsetMode = PixelOffsetMode.HighQuality;
               itemgra.DrawImage(img, 0, 0);
               img.Dispose();
               img = null;
               itemgra.Dispose();
           }
           catch (Exception)
           {
           }
       }
        #endregion

        #region 按比例缩放图片并加水印
        /// <summary>
        /// Returns fromFile scaled to fit targetWidth by targetHeight, with optional text and image
        /// watermarks; an empty string for either watermark argument skips it. If the image already
        /// fits both limits it is not copied: the watermarks are drawn onto fromFile itself and
        /// that same object is returned. Any exception yields null.
        /// </summary>
        private Image ZoomAuto(Bitmap fromFile, double targetWidth, double targetHeight, string watermarkText, string watermarkImage)
        {
            Graphics g = null;
            try
            {
                Image initImage = fromFile;
                // Fits-already case, for example 80x60 against 100x76.
                if (initImage.Width <= targetWidth && initImage.Height <= targetHeight)  //预览区尺寸不够时，不进行缩放
                {
                    //添加文字水印
                    if (watermarkText != "")
                    {
                        // The text watermark is drawn in white at (10, 10) from the image's
                        // top-left corner.
                        using (Graphics g2 = Graphics.FromImage(initImage))
                        {
                            System.Drawing.Font drawFont1 = new System.Drawing.Font("黑体", 10);
                            System.Drawing.Brush drawBrush1 = new SolidBrush(Color.White);
                            g2.DrawString(watermarkText, drawFont1, drawBrush1, 10, 10);
                            g2.Dispose();
                        }
                    }

                    //读取水印图片
                    if (watermarkImage != "" && File.Exists(watermarkImage))
                    {
                        using (Image wmImage = System.Drawing.Image.FromFile(watermarkImage))
                        {
                            // The watermark is drawn only when it fits inside the image; otherwise
                            // the image is returned without it.
                            if (initImage.Width >= wmImage.Width && initImage.Height >= wmImage.Height)
                            {
                                Graphics imageGraphics = System.Drawing.Graphics.FromImage(initImage);
                                ImageAttributes imageAttributes = new ImageAttributes();
                                ColorMap colorMap = new ColorMap();
                                // The remap table turns opaque pure green in the watermark fully
                                // transparent, and the matrix below scales alpha by 0.5, so the
                                // rest of the watermark is drawn at half opacity.
                                colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
                                colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                                ColorMap[] remapTable = { colorMap };
                                imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
                                float[][] colorMatrixElements = { 
                               new float[] {1.0f,  0.0f,  0.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  1.0f,  0.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  0.0f,  1.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  0.0f,  0.0f,  0.5f, 0.0f},
                               new float[] {0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                               };
                                ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);
                                imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                                // Placed so its bottom-right corner meets the image's bottom-right
                                // corner.
                                imageGraphics.DrawImage(wmImage, new Rectangle(initImage.Width - wmImage.Width, initImage.Height - wmImage.Height, wmImage.Width, wmImage.Height), 0, 0, wmImage.Width, wmImage.Height, GraphicsUnit.Pixel, imageAttributes);
                                imageGraphics.Dispose();
                            }
                            wmImage.Dispose();
                        }
                    }
                    return initImage;
                }
                // Scaling keeps the aspect ratio by fitting the long side to its limit: 200x150
                // against 100x76 gives width 100 and height 150 * (100 / 200) = 75, and a 60x200
                // portrait gives height 76 and width 60 * (76 / 200) = 22.8, truncated to 22.
                double newWidth = initImage.Width, newHeight = initImage.Height;

                // Only the long side is checked, so an image no taller than it is wide, with its
                // width within the limit, keeps its size even when its height is over the limit;
                // 90x80 stays 90x80.
                if (initImage.Width > initImage.Height || initImage.Width == initImage.Height)
                {
                    if (initImage.Width > targetWidth)
                    {
                        //宽大于高或宽等于高（横图或正方）
                        newWidth = targetWidth;
                        newHeight = initImage.Height * (targetWidth / initImage.Width);
                    }
                }
                else
                {
                    if (initImage.Height > targetHeight)
                    {
                        //高大于宽（竖图）
                        newHeight = targetHeight;
                        newWidth = initImage.Width * (targetHeight / initImage.Height);
                    }
                }
                // In this path the result is always a new bitmap; fromFile is not disposed here.
                Image newImage = new Bitmap((int)newWidth, (int)newHeight);
                g = Graphics.FromImage(newImage);
                // Bicubic interpolation is used for the resize; g is released in finally even when
                // drawing throws.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.DrawImage(initImage, new System.Drawing.Rectangle(0, 0, newImage.Width, newImage.Height), new System.Drawing.Rectangle(0, 0, initImage.Width, initImage.Height), GraphicsUnit.Pixel);
                //添加水印（文字和图片两种都实现）
                #region 添加文字水印
                if (watermarkText != "")
                {
                    using (Graphics g2 = Graphics.FromImage(newImage))
                    {
                        System.Drawing.Font drawFont1 = new System.Drawing.Font("宋体", 10);
                        System.Drawing.Brush drawBrush1 = new SolidBrush(Color.White);
                        g2.DrawString(watermarkText, drawFont1, drawBrush1, 10, 10);
                        g2.Dispose();
                    }
                }
                #endregion
                #region 读取水印图片
                if (watermarkImage != "" && File.Exists(watermarkImage))
                {
                    using (Image wmImage = Image.FromFile(watermarkImage))
                    {
                        if (newImage.Width >= wmImage.Width && newImage.Height >= wmImage.Height)
                        {
                            Graphics wmGraphics = System.Drawing.Graphics.FromImage(newImage);
                            ImageAttributes imageAttributes = new ImageAttributes();
                            ColorMap colorMap = new ColorMap();
                            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
                            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                            ColorMap[] remapTable = { colorMap };
                            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
                            float[][] colorMatrixElements = { 
                               new float[] {1.0f,  0.0f,  0.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  1.0f,  0.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  0.0f,  1.0f,  0.0f, 0.0f},
                               new float[] {0.0f,  0.0f,  0.0f,  0.5f, 0.0f},
                               new float[] {0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                               };
                            ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);
                            imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                            wmGraphics.DrawImage(wmImage, new Rectangle(newImage.Width - wmImage.Width, newImage.Height - wmImage.Height, wmImage.Width, wmImage.Height), 0, 0, wmImage.Width, wmImage.Height, GraphicsUnit.Pixel, imageAttributes);
                            wmGraphics.Dispose();
                        }
                        wmImage.Dispose();
                    }
                }
                #endregion
                return newImage;
            }
            catch (Exception)
            {
                // A failure while loading, scaling or drawing gives null instead of an exception.
                return null;
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// 获取OS版本信息
        /// </summary>
        /// <returns></returns>
        private string GetVersionOs()
        {
            // Maps platform and major version to a label: Win32Windows and NT 3 or 4 give "98", NT
            // 5 gives "xp", NT 6 or any higher major version gives "win7", and any other platform
            // gives an empty string.
            string value = "";
            OperatingSystem osInfo = Environment.OSVersion;
            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    value = "98";
                    break;
                case PlatformID.Win32NT:
                    switch (osInfo.Version.Major)
                    {
                        case 3:
                        case 4:
                            value = "98";
                            break;
                        case 5:
                            value = "xp";
                            break;
                        case 6:
                            value = "win7";
                            break;
                        default:
                            value = "win7";
                            break;
                    }
                    break;
            }
            return value;
        }
        #endregion

        #region 设置缩略图片（针对win7）
        private void SetThumImage(int index)
        {
            Rectangle destRect = new Rectangle(0, 0, 100, 76);
            Bitmap srcimage = CaptureWindows.BytesToBitmap(_dicbordPanelList[index].ThumByte);
            TextureBrush myBrush = new TextureBrush(srcimage);
            Rectangle srcRect = new Rectangle(0, 0, srcimage.Width, srcimage.Height);
            Graphics tempg = _currentucitem.pnlThum.CreateGraphics();
            tempg.SmoothingMode = SmoothingMode.AntiAlias;
            tempg.PixelOffsetMode = PixelOffsetMode.HighQuality;
            tempg.DrawImage(srcimage, destRect, srcRect, GraphicsUnit.Pixel);
            tempg.Dispose();
        }
        #endregion

        #region 非win7设置图片
        private void SetThumImageEx(int index, UCThumItem itemchild)
        {
            // Path for every label other than "win7": the page bytes are decoded, fitted into
            // 100x76 with no watermark, passed through CaptureWindows.KiCopy and set as the item's
            // background through SetImage.
            Bitmap bitmap = CaptureWindows.BytesToBitmap(_dicbordPanelList[index].ThumByte);
            Image myimg = CaptureWindows.KiCopy(ZoomAuto(bitmap, 100, 76, "", ""));
            itemchild.pnlThum.SetImage(t => t.BackgroundImage, myimg);
        }
        #endregion

        #region 选中某个Item
        /// <summary>
        /// 选中某个item
        /// </summary>
        void ucitem_SelectEvent(object sender, EventArgs e)
        {
            // The whole handler does nothing while IsFanYe is true.
            if (!IsFanYe)
            {
                UCThumItem itemchild = (UCThumItem)sender;
                // Clicking the item that is already selected does nothing; the keys are compared
                // as strings.
                if (itemchild.Tag.ToString() != _currentucitem.Tag.ToString())
                {
                    if (_currentucitem != null)
                    {
                        _currentucitem.IsSelect = false;
                    }
                    itemchild.IsSelect = true;
                    _currentucitem = itemchild;
                    // The key goes into Tag before SelectEvent so handlers can read it; if nobody
                    // subscribes, the item is still selected but IsFanYe stays false.
                    if (SelectEvent != null)
                    {
                        IsFanYe = true;
                        this.Tag = itemchild.Tag;
                        SelectEvent(this, e);
                    }
                    // Set after the event, so a handler that calls ChangeSelectThumItem still sees
                    // the previous index in _currentindex and scrolls in the right direction.
                    _currentindex = Convert.ToInt32(_currentucitem.Tag.ToString());
                }
            }
        }
        #endregion

        #region  调整
        /// <summary>
        /// 调整
        /// </summary>
        /// <returns></returns>
        public void adjust()
        {
            if (_ctrl == null) return;

            Point p = _ctrl.PointToScreen(new Point(0, 0));
            // Places the form 35 pixels right of and 50 pixels below the owner control's top-left
            // corner, in screen coordinates.
            this.Location = new Point(p.X + 35, p.Y + 50);
        }
        #endregion

        #region 改变当前索引
        /// <summary>
        /// 改变当前索引和滚动位置
        /// </summary>
        /// <param name="i">当前最新索引</param>
        public void ChangeSelectThumItem(int i)
        {
            // The old item is unmarked first; if no item has key i, nothing ends up marked and
            // _currentucitem still refers to the old item.
            if (_currentucitem != null)
            {
                _currentucitem.IsSelect = false;
            }
            // An index past the last built item means pages were added: the list is rebuilt with i
            // selected, the panel is scrolled so that item's top (20 + 94 * position) is at the
            // top of the view, and the custom scroll bar then copies the panel's value.
            if (i > CurrentCount - 1)
            {
                Refresh(i);
                cuttentPointY = _currentucitem.Location.Y;
                pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;
            }
            else
            {
                foreach (Control ctrlitem in pnlcontent.Controls)
                {
                    // Exact type match, so only UCThumItem children are checked.
                    if (ctrlitem.GetType() == typeof(UCThumItem))
                    {
                        UCThumItem ucthumitem = (UCThumItem)ctrlitem;
                        if (Convert.ToInt32(ucthumitem.Tag) == i)
                        {
                            ucthumitem.IsSelect = true;
                            _currentucitem = ucthumitem;
                            ChangeScrollPoint(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls in whole screens of showcount items as the selection moves; zjc is the first
        /// index of the screen holding i, never below showcount. Moving down scrolls only when i
        /// equals zjc: with showcount 4, i = 4 gives 93 * 4 * 4 / 4 + 1 * 5 = 377, and i = 8 gives
        /// 744 + 10 = 754. Other downward moves reapply cuttentPointY.
        /// </summary>
        private void ChangeScrollPoint(int i)
        {
            int zjc = i / showcount;
            if (zjc == 0)
            {
                zjc = 1;
            }
            zjc = showcount * zjc;
            if (i > _currentindex)
            {
                if (i == zjc)
                {
                    cuttentPointY = itemzl * showcount * zjc / showcount + (zjc / showcount) * 5;
                    pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                    scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;

                }
                else
                {
                    pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                }
            }
            else if (i < _currentindex)
            {
                // Moving up recomputes zjc from i + 1: the view goes to 0 while i + 1 <=
                // showcount, and to 93 * (zjc - showcount) when i + 1 equals zjc, so with
                // showcount 4, i = 7 gives 93 * 4 = 372; other moves reapply cuttentPointY.
                zjc = (i + 1) / showcount;
                if (zjc == 0)
                {
                    zjc = 1;
                }
                zjc = showcount * zjc;
                if (i + 1 <= showcount)
                {
                    cuttentPointY = 0;
                    pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, 0);
                    scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;
                }
                else if (i + 1 == zjc)
                {
                    cuttentPointY = itemzl * (zjc - showcount);
                    pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                    scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;
                }
                else
                {
                    pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                }
            }
            _currentindex = i;
        }

        /// <summary>
        /// Used after a rebuild and on activation. When i is at or past showcount, it scrolls to 93
        /// * zjc - 9 * (zjc / showcount): showcount 4 and i = 5 give zjc 4 and offset 372 - 9 =
        /// 363. Below showcount nothing scrolls. Either way _currentindex becomes i.
        /// </summary>
        private void ChangeScrollPointEx(int i)
        {
            int zjc = i / showcount;
            if (zjc == 0)
            {
                zjc = 1;
            }
            zjc = showcount * zjc;
            if (i >= zjc)
            {
                cuttentPointY = itemzl * showcount * zjc / showcount - (zjc / showcount) * 9;
                pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
                scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;
            }
            _currentindex = i;
        }
        #endregion
        #region 调整索引完成事件
        /// <summary>
        /// 调整索引完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _mytimer_Tick(object sender, EventArgs e)
        {
            // Runs once per enable: it scrolls to the current index, and the next line disables
            // the timer until Initcontrol or Refresh enables it again.
            ChangeScrollPointEx(_currentindex);
            _mytimer.Enabled = false;
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 关闭事件 重载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgBtnClose_Click(object sender, EventArgs e)
        {
            IsShow = false;
            if (CloseEvent != null)
            {
                CloseEvent(this, e);
            }
        }
        #endregion
        #region 窗体加载，删除事件
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThumFrm_Disposed(object sender, EventArgs e)
        {
            // Releases the frame and button images, then detaches handlers; both happen inside the
            // Disposed event itself.
            DisposeImage();
            UnRegisterEvent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThumFrm_Load(object sender, EventArgs e)
        {
            // Builds the item list on first load, using the index given to the constructor.
            Initcontrol(_currentindex);
        }
        #endregion

        #region 工具条事件
        /// <summary>
        /// 删除当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDele_Click(object sender, EventArgs e)
        {
            if (DeleteEvent != null)
            {
                // Reads the selected item's key, so an item has to be selected before this button
                // is used; the add button below does the same.
                this.Tag = _currentucitem.Tag;
                DeleteEvent(this, e);
            }
        }

        /// <summary>
        /// 增加当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddEvent != null)
            {
                this.Tag = _currentucitem.Tag;
                AddEvent(this, e);
            }
        }
        #endregion
        /// <summary>
        /// Wires all handlers in one place; the wheel handler is attached to the form's MouseWheel,
        /// not to pnlcontent.
        /// </summary>
        private void RegisterEvent()
        {
            imgBtnClose.Click += new EventHandler(imgBtnClose_Click);
            this.Disposed += new EventHandler(ThumFrm_Disposed);
            this.Load += new EventHandler(ThumFrm_Load);
            btnAdd.Click +=new EventHandler(btnAdd_Click);
            btnDele.Click += new EventHandler(btnDele_Click);
            this.pnlcontent.Paint += new PaintEventHandler(pnlcontent_Paint);
            this.Activated += new EventHandler(ThumFrm_Activated);
            this.Deactivate += new EventHandler(ThumFrm_Deactivate);
            this.scrollBarEx1.Scroll += new ScrollEventHandler(scrollBarEx1_Scroll);
            this.MouseWheel += new MouseEventHandler(pnlcontent_MouseWheel);
        }



        /// <summary>
        /// Any positive Delta moves up 10 pixels and zero or negative moves down 10, whatever the
        /// size of Delta, and ISDown tells the scroll bar the direction. The custom bar is synced
        /// only once the offset reaches wheelValue, which then doubles: 372, 744, 1488.
        /// </summary>
        void pnlcontent_MouseWheel(object sender, MouseEventArgs e)
        {
            int szpoint = pnlcontent.VerticalScroll.Value;
            if (e.Delta > 0)
            {
                szpoint = szpoint - 10;
                scrollBarEx1.ISDown = false;
            }
            else
            {
                szpoint = szpoint + 10;
                scrollBarEx1.ISDown = true;
            }
            cuttentPointY = szpoint;
            pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
            if (szpoint >= wheelValue)
            {
                scrollBarEx1.Value = pnlcontent.VerticalScroll.Value;
                wheelValue = wheelValue + wheelValue;
            }
        }

        /// <summary>
        /// Losing focus marks the form as neither shown nor activated; the window itself is left as
        /// it is.
        /// </summary>
        void ThumFrm_Deactivate(object sender, EventArgs e)
        {
            IsShow = false;
            IsActivat = false;
        }

        void ThumFrm_Activated(object sender, EventArgs e)
        {
            IsActivat = true;
            // showcount stays 0 until Initcontrol has run, and ChangeScrollPointEx divides by it,
            // so the re-scroll waits for the first build.
            if (showcount != 0)
            {
                ChangeScrollPointEx(_currentindex);
            }
        }

        void pnlcontent_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 反事件关联
        /// </summary>
        private void UnRegisterEvent()
        {
            // Detaches the click, Disposed and Load handlers; the Paint, Activated, Deactivate,
            // Scroll and MouseWheel handlers stay attached.
            imgBtnClose.Click -= new EventHandler(imgBtnClose_Click);
            this.Disposed -= new EventHandler(ThumFrm_Disposed);
            this.Load -= new EventHandler(ThumFrm_Load);
            btnAdd.Click -= new EventHandler(btnAdd_Click);
            btnDele.Click -= new EventHandler(btnDele_Click);
        }

        #region 图片操作
        /// <summary>
        /// 初始化图片
        /// </summary>
        private void ImageInitcontrol()
        {
            // Gives each frame piece and each button state its picture from ImageResource;
            // DisposeImage clears them through the same SetImage calls.
            this.pnlTop.SetImage(t=>t.BackgroundImage,ImageResource.blackbord_thum_ttop);
            this.pboxBottom.SetImage(t => t.Image, ImageResource.blackbord_thum_tbottom);
            this.pboxleft.SetImage(t=>t.Image,ImageResource.blackbord_thum_tleft);
            this.pboxright.SetImage(t => t.Image, ImageResource.blackbord_thum_tright);
            this.imgBtnClose.SetImage(t=>t.HoverImage, ImageResource.blackbord_thum_tclose_over);
            this.imgBtnClose.SetImage(t=>t.NormalImage, ImageResource.blackbord_thum_tclose_up);
            this.imgBtnClose.SetImage(t=>t.SelectedImage, ImageResource.blackbord_thum_tclose_down);
            this.imgBtnClose.SetImage(t=>t.DisabledImage, ImageResource.blackbord_thum_tclose_up);
            this.btnAdd.SetImage(t=>t.HoverImage, ImageResource.blackbord_thum_tadd_over);
            this.btnAdd.SetImage(t=>t.NormalImage, ImageResource.blackbord_thum_tadd_up);
            this.btnAdd.SetImage(t=>t.SelectedImage, ImageResource.blackbord_thum_tadd_down);
            this.btnAdd.SetImage(t=>t.PushedImage, ImageResource.blackbord_thum_tadd_up);
            this.btnDele.SetImage(t=>t.HoverImage, ImageResource.blackbord_thum_tdelete_over);
            this.btnDele.SetImage(t=>t.NormalImage, ImageResource.blackbord_thum_tdelete_up);
            this.btnDele.SetImage(t=>t.SelectedImage, ImageResource.blackbord_thum_tdelete_down);
            this.btnDele.SetImage(t => t.PushedImage, ImageResource.blackbord_thum_tdelete_over);
        }

        private void DisposeImage()
        {
            // Passing null through SetImage drops each picture set in ImageInitcontrol, plus the
            // form's own background.
            this.SetImage(t => t.BackgroundImage, null);
            this.pnlTop.SetImage(t => t.BackgroundImage, null);
            this.pboxBottom.SetImage(t => t.Image, null);
            this.pboxleft.SetImage(t => t.Image, null);
            this.pboxright.SetImage(t => t.Image, null);
            this.imgBtnClose.SetImage(t => t.HoverImage, null);
            this.imgBtnClose.SetImage(t => t.NormalImage, null);
            this.imgBtnClose.SetImage(t => t.SelectedImage, null);
            this.imgBtnClose.SetImage(t => t.DisabledImage, null);
            this.btnAdd.SetImage(t => t.HoverImage, null);
            this.btnAdd.SetImage(t => t.NormalImage, null);
            this.btnAdd.SetImage(t => t.SelectedImage, null);
            this.btnAdd.SetImage(t => t.DisabledImage, null);
            this.btnDele.SetImage(t => t.HoverImage, null);
            this.btnDele.SetImage(t => t.NormalImage, null);
            this.btnDele.SetImage(t => t.SelectedImage, null);
            this.btnDele.SetImage(t => t.DisabledImage, null);
            this.pboxright.SetImage(t => t.Image, null);
        }
        #endregion
        /// <summary>
        /// Clips the window to a rounded rectangle built from the current Width and Height, so it
        /// has to be called again after a size change for the corners to follow.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new System.Drawing.Region(FormPath);
        }

        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // radius is used as the size of the arc box, so radius 10 gives 10-pixel boxes, which
            // are corners of radius 5.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // Arcs run clockwise: top-left starting at 180°, top-right at 270°, bottom-right at 0°
            // and bottom-left at 90°. Each AddArc is joined to the previous one by a straight
            // edge, and CloseFigure adds the last edge.
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// 是否加载过了
        /// </summary>
        public bool IsActivat=false;
        /// <summary>
        /// Empty body with no base call, so the base resize handling, including raising Resize,
        /// does not run for this form.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {

        }

        void scrollBarEx1_Scroll(object sender, ScrollEventArgs e)
        {
            // Dragging the custom bar moves the panel to the bar's value and records it in
            // cuttentPointY, which ChangeScrollPoint reuses.
            int szpoint = scrollBarEx1.Value;
            cuttentPointY = szpoint;
            pnlcontent.AutoScrollPosition = new Point(pnlcontent.AutoScrollPosition.X, cuttentPointY);
        }

        private void ShowScroll()
        {
            // The bar appears only when there are more items than fit, for example 5 items with
            // showcount 4. Its range comes from the panel's vertical scroll maximum, so this has
            // to run after the items are added.
            if (CurrentCount > showcount)
            {
                this.scrollBarEx1.Visible = true;
                scrollBarEx1.Maximum = pnlcontent.VerticalScroll.Maximum;
            }
            else
            {
                this.scrollBarEx1.Visible = false;
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Read when the window handle is created. Outside the designer it adds the
                // ClassStyle drop-shadow bit, and it sets extended style bit 0x02000000 only when
                // GetVersionOs returns "win7"; GetVersionOs is called directly here instead of
                // reading _OSV.
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    if (GetVersionOs() == "win7")
                    {
                        cp.ExStyle |= 0x02000000;
                    }
                    cp.ClassStyle |= (int)ClassStyle.CS_DropSHADOW;
                }
                return cp;
            }
        }
    }
}
