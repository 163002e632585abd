/*
 * Draws one Chinese character with its pinyin: a ruled pinyin band on top, filled with the letters
 * as glyph outlines, a 米 grid box below holding the character centred as an outline, and a button
 * image labelled 笔画 under both. Setting Hanyupinyin or ChineseChar builds the glyph paths and
 * repaints, and the Paint handler only fills the cached paths. All layout is computed in the
 * client size first recorded (270x512 from the designer) and a scale transform stretches it to the
 * current size. CheckSelctedArea divides clicks by the same scale to hit-test them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using FontStock.PinYin.Helper;
using System.Collections.Generic;
using System.Text;
using TrueTypeText.Outline.Data;
using TrueTypeText.Outline;
using DorlaTo.Common;

namespace FontStock
{
    /// 单个的控件，带押音
    public class UcStrokeWithPhonetic : UserControl
    {
        private ILog _logger = log4net.LogManager.GetLogger("moduleTeach");
       Dictionary<string,string> _cache=new Dictionary<string,string>();
        private string enunciation;
       /// <summary>
       /// The constructor does not turn these defaults into paths, so the pinyin and the character
       /// appear only once Hanyupinyin and ChineseChar are assigned.
       /// </summary>
       private  string hanyupinyin = "cang";							//拼 音
       private string chineseChar = "藏";

        /// <summary>
        /// The brush of this black pen fills the pinyin letters in drawPinYin.
        /// </summary>
        Pen tmppen2 = new Pen(new SolidBrush(Color.Black)) ;
        /// <summary>
        /// Pixel size of the SimSun font the pinyin letters are outlined in; _buttonSize is the
        /// size of the button label font.
        /// </summary>
        private float _pyinSize = 110f;
        private float _buttonSize = 24f;
        /// <summary>
        /// Height kept below the selection area for the button: with the default 512 high control
        /// the selection area spans y 0 to 442 and the button image starts at y 452.
        /// </summary>
        private int _bottomHeight = 70;
        /// <summary>
        /// Height of the pinyin band. The character box is shifted down by one less than this, so
        /// its top edge lies on the band's bottom border line at y 173.
        /// </summary>
        private int _pyinHeight=174;
        
        private Color _selectedColor = Color.FromArgb(255, 254, 245);
        private bool selected;  //是否选中
        private Font tmpHanzifont;
        private Font tmpPyFont;
        private Font tmpButton;
        /// <summary>
        /// m_FontRect is the pinyin band, m_HanziRect the character box and m_selectRect the
        /// highlighted area; each is set once, in unscaled coordinates, the first time it is found
        /// empty.
        /// </summary>
        private Rectangle m_FontRect;					//拼音框范围
				private Rectangle m_HanziRect;
        private Rectangle m_selectRect;
        private System.Drawing.Drawing2D.GraphicsPath _hanZiGraphicsPath;

        private int height;
        private int width;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Letter paths built by getAlphabeticPath; the whole list is replaced each time the pinyin
        /// changes.
        /// </summary>
        List<alphabeticEntity> _alphabeticCache=new List<alphabeticEntity>(); 
        
        /// <summary>
        /// One pinyin letter: its positioned outline plus the advance (the outline width) that the
        /// painter shifts by before drawing the next letter.
        /// </summary>
        class alphabeticEntity
        {
            public float offx { get; set; }
            public System.Drawing.Drawing2D.GraphicsPath alphabeticGraphPath { get; set; }
        }

        public string Enunciation
        {
            get
            {
                return enunciation;
            }
            set
            {
                enunciation = value;
            }
        }

        public string Hanyupinyin
        {
            get
            {
                return hanyupinyin;
            }
            set
            {
                // A null or empty value leaves the letter cache empty, so only the ruled band is
                // drawn.
                hanyupinyin = value;
                getAlphabeticPath();
                this.Refresh();
            }
        }

        public string ChineseChar
        {
            get
            {
                return chineseChar;
            }
            set
            {
                // Only the first UTF-16 char is kept. Null or empty is stored as is, and
                // getHanziPath then keeps the previously built path, so the old character is still
                // drawn.
                chineseChar = string.IsNullOrEmpty(value) ? value : value.Substring(0, 1);
                getHanziPath();
                this.Refresh();
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Button image drawn under the boxes; its size also defines the hit area in
        /// CheckSelctedArea. It is disposed and set to null when the control is disposed.
        /// </summary>
        Image _drawImg = DorlaTo.Common.Res.ImageResource.teach_strockcmd_button_up;
        /// <summary>
        /// Changed only by the two click handlers below, in steps of 0.5.
        /// </summary>
        float zoomRate = 1f;

        /// <summary>
        /// Current client size divided by poldSize, per axis: 540 wide over a 270 baseline gives 2.
        /// The scale is applied to every drawing step and inverted for hit tests.
        /// </summary>
        float _scalex = 1f,_scaley=1f;

        /// <summary>
        /// Client size recorded on the first size computation; all layout uses it as the baseline.
        /// </summary>
        Size poldSize;
        public UcStrokeWithPhonetic()
        {
            try
            {
                // Order matters: setRate needs the designer size to build m_selectRect and the
                // baseline, and SetFont must run before any pinyin or character is assigned
                // because path building reads the fonts. An exception is only logged, leaving the
                // control partly set up.
                this.InitializeComponent();
                this.setDoubleCache();
                this.setRate();
                this.SetFont();
                this.addEvent();
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }

        }

        /// <summary>
        /// Maps a point in control pixels back to baseline coordinates by dividing by the scale,
        /// with Convert.ToInt32 rounding to nearest. With scale 2, (300, 300) becomes (150, 150).
        /// </summary>
        Point SwitchingScenePoint(Point pt)
        {
            Point retPt = new Point()
            {
                X = Convert.ToInt32(pt.X / _scalex),
                Y = Convert.ToInt32(pt.Y / _scaley)
            };
            return retPt;
        }

        #region Event

        private void addEvent()
        {
            // Handlers are attached only after setRate, which has already called the size handler
            // directly for the first measurement.
            Paint += new PaintEventHandler(Form8_Paint);
            SizeChanged += new EventHandler(Form8_SizeChanged);
            Disposed += new EventHandler(Form8_Disposed);

        }



        /// <summary>
        /// Unhooks the three handlers and releases the button image; after this _drawImg is null.
        /// </summary>
        void Form8_Disposed(object sender, EventArgs e)
        {
            removeEvent();
            DisposeImg();
        }

        private void DisposeImg()
        {
            _drawImg.Dispose();
            _drawImg= null;
        }

        private void removeEvent()
        {
            Disposed-=new EventHandler(Form8_Disposed);
            SizeChanged -= new EventHandler(Form8_SizeChanged);
            Paint -= new PaintEventHandler(Form8_Paint);
        }

        /// <summary>
        /// Paints the selection background first, then the pinyin, the character and the button
        /// over it. drawPinYin draws in the scale transform set here and leaves per-letter
        /// translations on g, so each later step resets the transform before drawing.
        /// </summary>
        private void Form8_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                Graphics g = e.Graphics;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                setTransForm(g);
                drawSelection(g);
                drawPinYin(g, tmpPyFont);
                drawHanzi(g, tmpHanzifont);
                drawButtom(g);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        /// <summary>
        /// Fills m_selectRect with the pale highlight only while Selected is true; that rectangle
        /// covers both the pinyin band and the character box.
        /// </summary>
        private void drawSelection(Graphics g)
        {
            if (selected)
            {
                g.ResetTransform();
                setTransForm(g);
                g.TranslateTransform(0, 0);
                g.FillRectangle(new SolidBrush(_selectedColor), m_selectRect);
            }
        }

        private void drawButtom(Graphics g)
        {
            g.ResetTransform();
            setTransForm(g);
            g.TranslateTransform(0, 0);
            Rectangle buttonRect = new Rectangle(0, m_selectRect.Height, m_HanziRect.Width, _bottomHeight);
            // Centres the image over the character box width, 10 units below the selection area.
            // CheckSelctedArea repeats this formula, so both must change together.
            buttonRect = new Rectangle((m_HanziRect.Width - _drawImg.Width) / 2, m_selectRect.Height + 10, _drawImg.Width, _drawImg.Height);
            g.DrawImage(_drawImg, buttonRect);

            // The label is centred inside the image using its measured size.
            SizeF size = g.MeasureString("笔画", tmpButton);
            g.DrawString("笔画", tmpButton, new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#333333")), new PointF(buttonRect.Location.X + (buttonRect.Width - size.Width) / 2, buttonRect.Location.Y + (buttonRect.Height - size.Height) / 2));
        }

        /// <summary>
        /// Recomputes the scale from the baseline as 1 + (new − old) / old, which equals new / old:
        /// resizing 270x512 to 405x768 gives 1.5 on both axes. On the first call the baseline is
        /// taken from the current size, so the scale is 1.
        /// </summary>
        private void Form8_SizeChanged(object sender, EventArgs e)
        {
            try { 

            _scalex = _scaley = 1f;
            Console.WriteLine("OnSizeChanged");
            if (poldSize.IsEmpty)
            {
                poldSize = this.ClientSize;
            }
            else
            {
                SizeChanged -= Form8_SizeChanged;
                SizeChanged += Form8_SizeChanged;
            }
            
            Size nSize = this.ClientSize;

            float xDis = (this.ClientSize.Width - poldSize.Width) * 1.0f / poldSize.Width * 1.0f;
            float yDis = (this.ClientSize.Height - poldSize.Height) * 1.0f / poldSize.Height * 1.0f;

            _scalex += xDis;
            _scaley += yDis;
            this.Refresh();
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        #endregion


        #region Method
        /// <summary>
        /// Returns the GB2312 bytes of a character as one number, first byte high. A single-byte
        /// character such as 'a' gives its byte value 97; a two-byte character gives b0 * 256 + b1.
        /// </summary>
        private uint GetGB2312Coding(char ch)
        {
            byte[] chs = Encoding.GetEncoding("GB2312").GetBytes(new char[] { ch });
            uint coding = chs[0];
            if (chs.Length > 1) {
                coding = coding * 256 + chs[1];
            }
            return coding;
        }

        /// <summary>
        /// Builds the selection area from the designer size minus the button strip. It then runs
        /// the size handler once, so the baseline and scale exist before any path is built.
        /// </summary>
        private void setRate()
        {
            if (m_selectRect.IsEmpty)
            {
                m_selectRect = this.ClientRectangle;
                m_selectRect.Height -= _bottomHeight;
            }
            this.Form8_SizeChanged(this, EventArgs.Empty);
            Console.WriteLine("setrate");
        }

        private void SetFont()
        {
            // The character uses the service's default font, and the pinyin uses SimSun (宋体) at a
            // fixed pixel size. Glyph sizes are therefore in baseline pixels and grow only through
            // the scale transform.
            tmpHanzifont = PhoneticService.GetInstance().DefaultFont;
            tmpPyFont = new Font(new FontFamily("宋体"), _pyinSize, FontStyle.Regular, GraphicsUnit.Pixel, 0x00, false);
            tmpButton = FontHelper.Instance.SongTiFont(_buttonSize, FontStyle.Regular);
        }

        private void setDoubleCache()
        {
            // Double buffering, with all painting done in WM_PAINT, keeps each full Refresh from
            // flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void setTransForm(Graphics g)
        {
            // Replaces any transform g had with a pure scale, so callers draw in baseline
            // coordinates and lose any earlier translation.
            System.Drawing.Drawing2D.Matrix tmpmtr = new System.Drawing.Drawing2D.Matrix();
            tmpmtr.Scale(_scalex, _scaley, System.Drawing.Drawing2D.MatrixOrder.Append);
            g.Transform = tmpmtr;
        }

        private void drawHanzi(Graphics g, Font tmpfont)
        {
            g.ResetTransform();    // 将变换矩阵重置为单位矩阵
            setTransForm(g);
            // Moves the origin to the character box: with the pinyin band 174 high, the box starts
            // at y 173, on the band's bottom border.
            g.TranslateTransform(0, _pyinHeight - 1);
           
            // 图形复原
            Pen tmppen = new Pen(new SolidBrush(Color.Blue));
            Pen tmppen1 = new Pen(new SolidBrush(ColorTranslator.FromHtml("#27aae1")), 2);
            Pen tmppen3 = new Pen(new SolidBrush(Color.Black), 1);
            DrawEnclosureShape(g, m_HanziRect, tmppen1);
            
            if (_hanZiGraphicsPath!=null)
            {
                // Centres the glyph. Each subpath is first moved so the glyph's bounds start at
                // 0,0, then moved by half the leftover space. With a 269x268 box and 200x210
                // bounds the offsets are 34.5 and 29.
                RectangleF bounds= _hanZiGraphicsPath.GetBounds();
                System.Drawing.Drawing2D.GraphicsPathIterator gpi = new System.Drawing.Drawing2D.GraphicsPathIterator(_hanZiGraphicsPath);
                int sum = gpi.SubpathCount;
                System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();
                bool isClosed = false;
                
                float xOffset = (m_HanziRect.Width- bounds.Width)/2;
                float yOffset = (m_HanziRect.Height- bounds.Height) / 2;

                float tmpOffset_x = bounds.X;
                float tmpOffset_y =bounds.Y;
                // The rebuilt path keeps the source path's fill mode, so the inner counters of
                // strokes stay unfilled as before.
                System.Drawing.Drawing2D.GraphicsPath glyphPath = new System.Drawing.Drawing2D.GraphicsPath(_hanZiGraphicsPath.FillMode);
                for (int i = 0; i < sum; i++)
                {
                    gpi.NextSubpath(subpath, out isClosed);
                    subpath = move(tmpOffset_x * -1, tmpOffset_y * -1, subpath);
                    subpath = move(xOffset, yOffset, subpath);
                    // Passing false keeps each subpath a separate figure instead of joining it to
                    // the previous one.
                    glyphPath.AddPath(subpath, false);
                    
                }
                g.FillPath(tmppen3.Brush, glyphPath);

            }

        }

        /// <summary>
        /// Translates path in place by the given offsets, closes its current figure and returns the
        /// same instance.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath move(float x_offset,float y_offset,System.Drawing.Drawing2D.GraphicsPath path)
        {
            System.Drawing.Drawing2D.Matrix BodyMatrix = new System.Drawing.Drawing2D.Matrix();
            BodyMatrix.Translate(x_offset, y_offset);
            path.Transform(BodyMatrix);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Draws the 米 grid: outer box, solid horizontal and vertical centre lines, then two dashed
        /// diagonals. The parameter hides the field of the same name and is a struct copy, so
        /// shrinking it by one keeps the right and bottom edges inside the box without changing the
        /// caller's rectangle. The pen is left with a Dash style.
        /// </summary>
        private void DrawEnclosureShape(Graphics g, Rectangle m_FontRect, Pen tmppen3)
        {
            //绘制( 米 )字框
            m_FontRect.Width -= 1;
            m_FontRect.Height -= 1;
            float lineWid1 = m_FontRect.Left;
            // Centres use integer division: a 269x268 box shrunk to 268x267 puts the lines at x
            // 134 and y 133.
            float lineWid2 = (m_FontRect.Top + m_FontRect.Bottom) / 2;
            float lineWid3 = m_FontRect.Right;
            float lineWid4 = (m_FontRect.Top + m_FontRect.Bottom) / 2;

            float lineMid1 = (m_FontRect.Left + m_FontRect.Right) / 2;
            float lineMid2 = m_FontRect.Top;
            float lineMid3 = (m_FontRect.Left + m_FontRect.Right) / 2;
            float lineMid4 = m_FontRect.Bottom;


            tmppen3.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawRectangle(tmppen3, m_FontRect.X, m_FontRect.Y, m_FontRect.Width, m_FontRect.Height);

            g.DrawLine(tmppen3, lineWid1, lineWid2, lineWid3, lineWid4);
            g.DrawLine(tmppen3, lineMid1, lineMid2, lineMid3, lineMid4);

            tmppen3.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            g.DrawLine(tmppen3, lineWid1, lineMid2, lineWid3, lineMid4);
            g.DrawLine(tmppen3, lineWid1, lineMid4, lineWid3, lineMid2);

        }

        /// <summary>
        /// Rebuilds the letter cache. Each letter is centred in the band on its own, then pulled
        /// left by addWidthOffset, which grows with the pinyin length. drawPinYin then shifts each
        /// later letter right by the widths before it, so the letters sit side by side.
        /// </summary>
        private void getAlphabeticPath() {
            try
            {
                _alphabeticCache = new List<alphabeticEntity>();
                int addWidthOffset = 0;
                // The band is fixed at the baseline width and 174 high the first time it is
                // needed.
                if (m_FontRect.IsEmpty) {
                    m_FontRect = new Rectangle(0, 0, poldSize.Width, _pyinHeight);
                }

                if (!string.IsNullOrEmpty(hanyupinyin))
                {
                    //设置拼音默认偏移量
                    if (hanyupinyin.Length == 1)
                    {
                        addWidthOffset = 10;
                    }
                    else if (hanyupinyin.Length == 2)
                    {
                        addWidthOffset = 40;
                    }
                    else if (hanyupinyin.Length == 3)
                    {
                        addWidthOffset = 60;
                    }
                    else if (hanyupinyin.Length == 4)
                    {
                        addWidthOffset = 80;
                    }
                    else if (hanyupinyin.Length == 5)
                    {
                        addWidthOffset = 110;
                    }
                    else
                    {
                        addWidthOffset = 135;
                    }

                    //绘制 顶格字母
                    char[] tmpStrC = hanyupinyin.ToCharArray();
                    foreach (char item in tmpStrC)
                    {
                        //获取单个字母的GraphsPath
                        uint coding = GetGB2312Coding(item);
                        {
                            // outline supplies the glyph's ink position and width for this font;
                            // the width is also stored as the letter's advance.
                            DOutline outline = WordGraph.GetOutline(null, coding, tmpPyFont);
                            int t_offset_x = outline.X;
                            int t_offset_y = outline.Y;

                            //移动
                            //获取居中 x,y偏移量
                            int xOffset = (m_FontRect.Width - (int)outline.Width) / 2 - addWidthOffset;  //计算  
                            int yOffset = 20;  //计算

                            System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();
                            // The first build at the origin measures where AddString places the
                            // ink. The second build shifts the origin by the difference, so the
                            // ink's top-left lands at (outline.X + xOffset, outline.Y + 20).
                            subpath.AddString(item.ToString(), tmpPyFont.FontFamily, 0, tmpPyFont.Size, new Point(0, 0), System.Drawing.StringFormat.GenericDefault);
                            RectangleF rect = subpath.GetBounds();
                            int s_offset_x = t_offset_x - (int)rect.X;
                            int s_offset_y = t_offset_y - (int)rect.Y;

                            subpath = new System.Drawing.Drawing2D.GraphicsPath();
                            subpath.AddString(item.ToString(), tmpPyFont.FontFamily, 0, tmpPyFont.Size, new Point(s_offset_x + xOffset, s_offset_y + yOffset), System.Drawing.StringFormat.GenericDefault);

                            _alphabeticCache.Add(new alphabeticEntity() { offx = outline.Width, alphabeticGraphPath = subpath });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        /// <summary>
        /// Sizes the character box once from the baseline: 270x512 gives width 269 and height 512 −
        /// 174 − 70 = 268. The glyph path is built at the origin, and drawHanzi centres it at paint
        /// time.
        /// </summary>
        private void getHanziPath()
        {
            try
            {
                if (m_HanziRect.IsEmpty)
                {
                    height = poldSize.Height - _pyinHeight - _bottomHeight;
                    width = poldSize.Width-1;
                    m_HanziRect = new Rectangle(0, 0, width, height);
                }
                
                //绘制顶格字符内容
                if (!string.IsNullOrEmpty(chineseChar))
                {
                    System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();
                    subpath.AddString(chineseChar.Substring(0,1), tmpHanzifont.FontFamily, 0, tmpHanzifont.Size, new Point(0,0), System.Drawing.StringFormat.GenericDefault);
                    _hanZiGraphicsPath = subpath;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        /// <summary>
        /// Draws the band grid, then fills each letter and translates g by its advance. The
        /// translations accumulate across the loop and are in baseline units, because they are
        /// prepended to the scale.
        /// </summary>
        private void drawPinYin(Graphics g, Font tmpfont)
        {
            //draw M
            drawM(g, m_FontRect);

            foreach (alphabeticEntity subpath in _alphabeticCache)
            {
                System.Drawing.Drawing2D.GraphicsPath paintPath = subpath.alphabeticGraphPath;
                RectangleF boundsd = paintPath.GetBounds();
                g.FillPath(tmppen2.Brush, paintPath);
                g.TranslateTransform(subpath.offx, 0);
            }
        }

        /// <summary>
        /// Ruled band: a blue 2 px outer box, a blue line at a third of the height and an orange
        /// line at two thirds. For height 174, integer division puts them at y 58 and y 116.
        /// </summary>
        private void drawM(Graphics g, Rectangle m_FontRect)
        {
            Pen tmppen = new Pen(new SolidBrush(Color.Red));
            Pen tmppen1 = new Pen(new SolidBrush(ColorTranslator.FromHtml("#f05a29")), 2);
            Pen tmppen2 = new Pen(new SolidBrush(ColorTranslator.FromHtml("#27aae1")), 2);
            SolidBrush tmpsb1 = new SolidBrush(Color.Blue);


            //绘制米字格
            float lineWid2 = m_FontRect.Height / 3;
            float lineWid1 = m_FontRect.Left;
            float lineWid2_1 = (m_FontRect.Top + m_FontRect.Bottom) / 3;
            float lineWid3 = m_FontRect.Right;
            float lineWid4_1 = (m_FontRect.Top + m_FontRect.Bottom) / 3;


            tmppen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawRectangle(tmppen2, m_FontRect.X, m_FontRect.Y, m_FontRect.Width - 1, m_FontRect.Height - 1);

            g.DrawLine(tmppen2, lineWid1, lineWid2_1, lineWid3, lineWid4_1);
            g.DrawLine(tmppen1, lineWid1, lineWid2_1 + lineWid2, lineWid3, lineWid4_1 + lineWid2);
        }
        #endregion

        /// <summary>
        /// zoomRate rises and falls in 0.5 steps; the decrease stops when the value is exactly 1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            zoomRate += 0.5f;
            this.Refresh();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (zoomRate == 1f)
            {
                return;
            }
            zoomRate -= 0.5f;
            this.Refresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 检测所选区域
        /// </summary>
        /// <param name="pt"></param>
        /// <returns>0 笔顺演示，1 笔顺详细</returns>
        public int CheckSelctedArea(Point pt)
        {
            // Hit-tests in baseline coordinates. The selection area is checked first, so it takes
            // precedence over the button where they overlap, and the button rectangle matches the
            // one drawButtom draws. Any other point gives -1.
            pt = SwitchingScenePoint(pt);

            if (m_selectRect.Contains(pt))
            {
                return 0;
            }
            else
            {
                Rectangle buttonRect = new Rectangle((m_HanziRect.Width - _drawImg.Width) / 2, m_selectRect.Height + 10, _drawImg.Width, _drawImg.Height);
                if (buttonRect.Contains(pt))
                {
                    return 1;
                }
            }
            return -1;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer size 270x512 becomes the baseline that all layout numbers above assume.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(2, 3, 2, 3);
            this.Name = "UcStrokeWithPhonetic";
            this.Size = new Size(270, 512);
            this.ResumeLayout(false);
        }
    }
}
