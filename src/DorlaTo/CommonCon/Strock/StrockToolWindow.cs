/*
 * Property window for the stroke control. It has a text box for the character text and a
 * custom-drawn panel that acts as the confirm button. Clicking that panel sends the trimmed text
 * through the global change-Chinese command, whose bound handler validates and applies it. Show
 * copies the selected UcHanziStroke's HanziText into the box. The handlers wired in addEvent share
 * _isDown, _isEnter and _font, which decide how the panel is painted.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.ICore.ITeach;
using System.Drawing;
using WeifenLuo.WinFormsUI.Controls.CustomPanle;
using DorlaTo.Common;
using FontStock;

namespace DorlaTo.CommonCon.Strock
{
    public partial class StrockToolWindow : TeachToolWindow
    {
        /// <summary>
        /// Set by a left-button press and cleared by enter, leave and release; paint checks it
        /// before _isEnter.
        /// </summary>
        private bool _isDown = false;
        private bool _isEnter = false;
        /// <summary>
        /// Caption font for the confirm panel, created by setFont in the constructor.
        /// </summary>
        private Font _font;

        public StrockToolWindow()
        {
            InitializeComponent();
            SetFontForControl();
            setDoubleCache();
            setFont();
            addEvent();
        }

        private void SetFontForControl()
        {
            this.txtkeyword.Font = Common.FontHelper.Instance.SongTiFont(16);
            this.Font= Common.FontHelper.Instance.SongTiFont(12, FontStyle.Regular);            
        }

        private void setFont()
        {
            _font=Common.FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        private void setDoubleCache()
        {
            // The window is double-buffered and paints itself, which limits flicker from the
            // custom drawing.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        private void addEvent()
        {
            try
            {
                // Trim drops surrounding spaces, so " 啊 " is sent as "啊". The designer's MaxLength
                // caps input at 8 characters.
                this.btnsave.Click += (o, e) =>
                {                 
                    
                    MyApp.CommandService.GlobalInvoke(StandardCommands.ChineseObjCmd.ChangeChineseCmd, this.txtkeyword.Text.Trim());
                };

                this.Disposed += delegate(object o, EventArgs e)
                {
                    removeEvent();
                    DisposeImg();
                    DisposeRefrence();
                };

                this.txtkeyword.GotFocus += delegate(object o, EventArgs e)
                {
                    // Focus highlight; LostFocus restores #cacaca, which equals the designer's RGB
                    // 202,202,202.
                    this.panel1.BackColor =System.Drawing.ColorTranslator.FromHtml("#a3bcc3");
                };

                this.txtkeyword.LostFocus += delegate(object o, EventArgs e)
                {
                    this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#cacaca");
                };

                this.linearGradientPanel1.Paint += delegate(object o, PaintEventArgs e)
                {
                    // The rectangle is inset by 1 and shrunk by 2 so the 1-pixel outline stays
                    // inside the 358x43 panel: it spans 1,1 to 357,42.
                    Rectangle recBounds = new Rectangle(1, 1,linearGradientPanel1.Width - 2,linearGradientPanel1.Height - 2);                    
                    e.Graphics.DrawRectangle(new Pen(Color.Red, 1), recBounds);
                };

                this.btnsave.MouseDown += delegate(object o, MouseEventArgs e)
                {
                    // Only the left button shows the pressed state.
                    if (e.Button == MouseButtons.Left)
                    {
                        this._isEnter = false;
                        this._isDown = true;
                        this.btnsave.Invalidate();
                    }
                };

                this.btnsave.MouseEnter += delegate(object o, EventArgs e)
                {
                    this._isDown = false;
                    this._isEnter = true;
                    this.btnsave.Invalidate();
                };

                this.btnsave.MouseLeave += delegate(object o, EventArgs e)
                {
                    this._isDown = false;
                    this._isEnter = false;
                    this.btnsave.Invalidate();
                };

                this.btnsave.MouseUp += delegate(object o, MouseEventArgs e)
                {
                    this._isDown = false;
                    this._isEnter = false;
                    this.btnsave.Invalidate();
                };
                // Paints the confirm panel by hand; every mouse handler invalidates it so this
                // picks up the new state.
                this.btnsave.Paint += delegate(object o, PaintEventArgs e)
                {

                    Rectangle rc = e.ClipRectangle;

                    Graphics gc = e.Graphics;

                    Color cBack = Color.Empty;

                    Color cBorder = Color.Empty;

                    // Neither flag set gives the normal colours. The pressed colours win over the
                    // hover colours if both flags were ever set together.
                    if (!this._isEnter && !this._isDown)
                    {
                        cBack = ColorTranslator.FromHtml("#3399cc");

                        cBorder =  ColorTranslator.FromHtml("#6bbce4");
                    }
                    else if (this._isDown)
                    {
                        cBack = ColorTranslator.FromHtml("#1f79a6");

                        cBorder = ColorTranslator.FromHtml("#4398c3");
                    }
                    else if (this._isEnter)
                    {
                        cBack = ColorTranslator.FromHtml("#5eb7e3");

                        cBorder = ColorTranslator.FromHtml("#85d2f9");
                    }

                    //画背景
                    gc.FillRectangle(new SolidBrush(cBack), rc);

                    //画边框
                    gc.DrawRectangle(new Pen(cBorder, 1), rc);

                    //字符串的大小
                    SizeF fontsize = gc.MeasureString("确定", _font);

                    //绘制字符坐标
                    float x = rc.Location.X + (rc.Width - fontsize.Width) / 2;

                    // For example, a 56-pixel-wide panel and a 24-pixel-wide caption give x = 0 +
                    // (56 - 24) / 2 = 16.
                    float y = rc.Location.Y + (rc.Height - fontsize.Height) / 2;

                    gc.DrawString("确定", _font, new SolidBrush(Color.White), x, y);
                };
            }
            catch (Exception)
            {

            }
        }

        private void removeEvent()
        {
            this.btnsave.Click -= (o, e) => { };

            this.Disposed -= delegate(object o, EventArgs e)
            {
            };

            this.txtkeyword.GotFocus -= delegate(object o, EventArgs e)
            {
            };

            this.txtkeyword.LostFocus -= delegate(object o, EventArgs e)
            {
            };

            this.linearGradientPanel1.Paint -= delegate(object o, PaintEventArgs e)
            {
            };

            this.btnsave.MouseDown -= delegate(object o, MouseEventArgs e)
            {
            };

            this.btnsave.MouseEnter -= delegate(object o, EventArgs e)
            {
            };

            this.btnsave.MouseUp -= delegate(object o, MouseEventArgs e)
            {
            };
            this.btnsave.Paint -= delegate(object o, PaintEventArgs e)
            {
            };
            this.btnsave.MouseLeave -= delegate(object o, EventArgs e)
            {
            };
        }

        private void DisposeRefrence()
        {
           
        }

   
        private void DisposeImg()
        {
        }
  
        public override Size WindowSize
        {
            get
            {
                // Matches the designer size of 360x45.
                return new Size(360, 45);
            }
        }

        public override void Show(ITeachControl control)
        {
            base.Show(control);
            UcHanziStroke uc = control as UcHanziStroke;
            // For any other control type the text box keeps its current text.
            if (uc == null)
            {
                return ;
            }
            this.txtkeyword.Text = uc.HanziText;
        }
    }
}
