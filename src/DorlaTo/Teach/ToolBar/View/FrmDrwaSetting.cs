/*
 * Shows a small borderless popup of nine color buttons that places itself just above an anchor
 * control and closes once it loses activation. Each button's Tag holds "color&width&type";
 * clicking one records it as the current selection and closes the popup. OnDraw turns that
 * selection into a Shape through CreateShape and hands it to EventDrawClick subscribers. Load
 * wires the owner handlers, button images, position and click handlers. Disposal clears the
 * images, unhooks the owner handlers and drops every held reference and subscriber.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Teach.ToolBar.Event;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.ToolBar.View;
using DorlaTo.Common.Res;
using DorlaTo.Teach.ToolBar.Services;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;

namespace DorlaTo.Teach.ToolBar.View
{
    [Obsolete("现使用FrmLineSetting")]
    public partial class FrmDrwaSetting : Form
    {
        /// <summary>
        /// Current width button; setlinewidth sets it, and only pbtnline_Click calls setlinewidth.
        /// </summary>
        PictureButton _selectedline;
        /// <summary>
        /// Current color button, whose Tag is what CreateShape parses; null until a color is
        /// chosen.
        /// </summary>
        PictureButtonEx _selectedcolor;
        Form _ownerform = null;
        /// <summary>
        /// Anchor control that adjust positions the popup against; while it is null, adjust leaves
        /// the location alone.
        /// </summary>
        Control _ctrl;
        public Control OwnerControl
        {
            get { return _ctrl; }
            set { _ctrl = value; }
        }
        
        /// <summary>
        /// Owner form whose SizeChanged and LocationChanged handlers are removed when this popup is
        /// disposed.
        /// </summary>
        Form _ownfrm;

        /// <summary>
        /// 父窗体
        /// </summary>
        public Form OwnerParentForm
        {
            get { return _ownfrm; }
            set { _ownfrm = value; }
        }

        /// <summary>
        /// Win32 message ids handled in WndProc; a WParam of zero means the window or application
        /// is losing activation.
        /// </summary>
        const int WM_ACTIVATEAPP = 0x001C;
        const int WM_NCACTIVATE = 0x0086;

        /// <summary>
        /// Raised by OnDraw with the Shape built from the current color selection.
        /// </summary>
        public event EventHandler<EventDrawArgs> EventDrawClick;
        /// <summary>
        /// Handlers are attached here rather than in the designer file, so layout, images and click
        /// wiring all wait for Load.
        /// </summary>
        public FrmDrwaSetting()
        {
            InitializeComponent();
            
            this.Load += new EventHandler(Form2_Load);
            this.Disposed += new EventHandler(FrmDrwaSetting_Disposed);
            this.Paint += new PaintEventHandler(FrmDrwaSetting_Paint);
            this.Deactivate += new EventHandler(FrmDrwaSetting_Deactivate);
        }

        /// <summary>
        /// Any loss of focus dismisses the popup. The IsDisposed check keeps Close from being
        /// called on a form already disposed.
        /// </summary>
        void FrmDrwaSetting_Deactivate(object sender, EventArgs e)
        {
            if (!IsDisposed)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Redraws the rounded background on every paint in the same gray as the form's BackColor;
        /// WndProc invalidates the form on activation changes, which triggers this.
        /// </summary>
        void FrmDrwaSetting_Paint(object sender, PaintEventArgs e)
        {
            DrawIrregularService.DrawRoundGraphics(e.Graphics, this, Color.FromArgb(240, 240, 240), 15, 15, 10, 170);
        }

        /// <summary>
        /// Clears the images first, while the buttons still exist, then unhooks the owner handlers,
        /// then nulls the fields and the event.
        /// </summary>
        void FrmDrwaSetting_Disposed(object sender, EventArgs e)
        {
            DisposeImage();
            if (_ownfrm != null)
            {
                _ownfrm.SizeChanged -= new EventHandler(Owner_SizeChanged);
                _ownfrm.LocationChanged -= new EventHandler(Owner_LocationChanged);
            }
            DisposedReference();
        }

        /// <summary>
        /// Order matters: images are set before adjust positions the form, and clicks are wired
        /// last, after the buttons are fully drawn.
        /// </summary>
        void Form2_Load(object sender, EventArgs e)
        {
            if (_ownerform != null)
            {
                _ownerform.SizeChanged += new EventHandler(Owner_SizeChanged);
                _ownerform.LocationChanged += new EventHandler(Owner_LocationChanged);
            }
            panel1.BackgroundImageLayout = ImageLayout.Tile;
            this.InitialImage();
            adjust();
            this.addevent();
        }

        /// <summary>
        /// linecolor must be the Name of a button inside panel1, such as "pbtncolor3"; an unknown
        /// name gives null, and setlinecolor cannot accept null. linename is matched against the
        /// Tags of the form's direct children.
        /// </summary>
        public void SetInitDrawparam(string linecolor, string linewidth,string linename)
        {
            PictureButtonEx pbtn = panel1.Controls[linecolor] as PictureButtonEx;
            Control c = this.Controls[linewidth];
            setlinename(linename);
            this.setlinecolor(pbtn);
        }
        /// <summary>
        /// All nine buttons share one handler, and the clicked button arrives as sender.
        /// </summary>
        private void addevent()
        {
            pbtncolor1.Click += new EventHandler(pbtncolor_Click);
            pbtncolor2.Click += new EventHandler(pbtncolor_Click);
            pbtncolor3.Click += new EventHandler(pbtncolor_Click);
            pbtncolor4.Click += new EventHandler(pbtncolor_Click);
            pbtncolor5.Click += new EventHandler(pbtncolor_Click);
            pbtncolor6.Click += new EventHandler(pbtncolor_Click);
            pbtncolor7.Click += new EventHandler(pbtncolor_Click);
            pbtncolor8.Click += new EventHandler(pbtncolor_Click);
            pbtncolor9.Click += new EventHandler(pbtncolor_Click);

        }

        /// <summary>
        /// Records the clicked button as the color selection and then closes. Closing a popup shown
        /// without ShowDialog disposes it, which runs the Disposed handler and clears
        /// _selectedcolor.
        /// </summary>
        void pbtncolor_Click(object sender, EventArgs e)
        {
            setlinecolor(sender as PictureButtonEx);
            CloseForm();
        }
        void pbtnline_Click(object sender, EventArgs e)
        {
            PictureButton pbt = sender as PictureButton;

            this.setlinewidth(pbt);
            CloseForm();
        }

        /// <summary>
        /// Keeps the popup anchored while the owner moves or resizes.
        /// </summary>
        void Owner_LocationChanged(object sender, EventArgs e)
        {
            adjust();
        }

        void Owner_SizeChanged(object sender, EventArgs e)
        {
            adjust();
        }

        /// <summary>
        /// Checks a RadioButton only if exactly one direct child has a Tag equal to linename; with
        /// zero or several matches nothing changes.
        /// </summary>
        private void setlinename(string linename)
        {
            var q = from c in this.Controls.Cast<Control>()
                    where c.Tag != null && c.Tag.ToString() == linename
                    select c;
            if (q.Count() == 1)
            {
                (q.First() as RadioButton).Checked = true;
            }
        }
        /// <summary>
        /// Deselects and re-enables the previous button before marking the new one, so at most one
        /// color is shown as selected. pbt must be non-null.
        /// </summary>
        private void setlinecolor(PictureButtonEx pbt)
        {
            if (_selectedcolor != null)
            {
                _selectedcolor.Selected = false;
                _selectedcolor.Enabled = true;
            }
            _selectedcolor = pbt;
            _selectedcolor.Selected = true;
        }
        /// <summary>
        /// Same single-selection rule as setlinecolor, applied to the width buttons.
        /// </summary>
        private void setlinewidth(PictureButton pbt)
        {
            if (_selectedline != null)
            {
                _selectedline.Selected = false;
                _selectedline.Enabled = true;
            }
            _selectedline = pbt;
            _selectedline.Selected = true;
        }
        /// <summary>
        /// Does nothing when there are no subscribers. Shape can be null when no color is selected.
        /// </summary>
        public void OnDraw(bool draw)
        {
            if (this.EventDrawClick != null)
            {
                this.EventDrawClick(this, new EventDrawArgs()
                   {
                       Shape = this.CreateShape(),
                       Draw = draw
                   });
            }
        }
        /// <summary>
        /// Parses the selected Tag "color&amp;width&amp;type". For "#00bfff&amp;7&amp;1" this gives
        /// the color from FromHtml("#00bfff"), width 7f and a Shape1.
        /// </summary>
        private Shape CreateShape()
        {
            Shape shape = null;
            // No selection, or a selection without a Tag, yields null instead of a shape.
            if (_selectedcolor == null || _selectedcolor.Tag == null) return null;
            // The Tag must split into at least three parts, and parts two and three must be
            // numeric, or the Convert calls below throw.
            string[] c = _selectedcolor.Tag.ToString().Split('&');
            Color color = GetColor(c[0]);
            float width = Convert.ToSingle(c[1]);
            // Type codes 1 to 9 each pick their matching Shape class. Any other value, such as the
            // trailing 0 in six of the button Tags, falls back to Shape0.
            switch (Convert.ToInt32(c[2]))
            {
                case 1:
                    shape = new Shape1();
                    break;
                case 2:
                    shape = new Shape2();
                    break;
                case 3:
                    shape = new Shape3();
                    break;
                case 4:
                    shape = new Shape4();
                    break;
                case 5:
                    shape = new Shape5();
                    break;
                case 6:
                    shape = new Shape6();
                    break;
                case 7:
                    shape = new Shape7();
                    break;
                case 8:
                    shape = new Shape8();
                    break;
                case 9:
                    shape = new Shape9();
                    break;
                default:
                    shape = new Shape0();
                    break;
            }
            
            // Color and width are applied the same way whichever shape type was created.
            shape.Color = color;
            shape.Width = width;
            return shape;

        }

        /// <summary>
        /// Looks only at the form's direct children, by exact type name, and returns the Tag of the
        /// first checked RadioButton, or an empty string if none is checked.
        /// </summary>
        private string GetLine()
        {
            string line = "";
            var q = from c in this.Controls.Cast<Control>()
                    where c.GetType().Name == "RadioButton"
                    select c;
            foreach (RadioButton r in q)
            {
                if (r.Checked)
                {
                    line = r.Tag.ToString();
                    break;
                }
            }
            return line;
        }
        /// <summary>
        /// Accepts HTML color notation such as "#FF0000", as used in the button Tags.
        /// </summary>
        private Color GetColor(string rgb)
        {
            return ColorTranslator.FromHtml(rgb);
        }
        /// <summary>
        /// Turns either deactivation message into the Deactivate event, which closes the popup.
        /// Both messages also repaint the rounded background, and every message still reaches
        /// base.WndProc.
        /// </summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                // WM_ACTIVATEAPP with WParam 0 means another application is being activated.
                case WM_ACTIVATEAPP:
                    if (m.WParam.ToInt32() == 0)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    Invalidate();
                    break;
                // WM_NCACTIVATE with WParam 0 means the title area is being drawn as inactive,
                // which happens when focus moves to another window.
                case WM_NCACTIVATE:
                    if (m.WParam.ToInt32() == 0)
                    {
                        OnDeactivate(EventArgs.Empty);
                    }
                    Invalidate();
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Every button shares the same background, pressed and selected images; only the normal
        /// and hover images, which are identical for each button, differ. Centered layout keeps the
        /// 38x38 swatch in the middle.
        /// </summary>
        private void InitialImage()
        {
            pbtncolor1.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor2.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor3.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor4.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor5.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor6.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor7.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor8.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor9.BackgroundImageLayout = ImageLayout.Center;
            pbtncolor1.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor1.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor1.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_black);
            pbtncolor1.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_black);
            pbtncolor1.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor2.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor2.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor2.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_deepblue);
            pbtncolor2.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_deepblue);
            pbtncolor2.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor3.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor3.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor3.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_red);
            pbtncolor3.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_red);
            pbtncolor3.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor4.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor4.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor4.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_green);
            pbtncolor4.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_green);
            pbtncolor4.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor5.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor5.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor5.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_blue);
            pbtncolor5.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_blue);
            pbtncolor5.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor6.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor6.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor6.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_pink);
            pbtncolor6.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_pink);
            pbtncolor6.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor7.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor7.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor7.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_dottedline);
            pbtncolor7.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_dottedline);
            pbtncolor7.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor8.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor8.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor8.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_yellow);
            pbtncolor8.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_yellow);
            pbtncolor8.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);

            pbtncolor9.SetImage(c => c.BackgroundImage, ImageResource.teach_toolbar_1_up);
            pbtncolor9.SetImage(c => c.DownImage, ImageResource.teach_toolbar_1_up);
            pbtncolor9.SetImage(p => p.HoverImage, ImageResource.teach_toolbar_green_2);
            pbtncolor9.SetImage(p => p.NormalImage, ImageResource.teach_toolbar_green_2);
            pbtncolor9.SetImage(p => p.SelectedImage, ImageResource.teach_toolbar_1_selected);
        }
        /// <summary>
        /// Sets every image slot that InitialImage filled, plus the panel background, back to null,
        /// so the buttons no longer hold those resources once the popup is gone.
        /// </summary>
        private void DisposeImage()
        {
            panel1.SetImage(c => c.BackgroundImage, null);
            pbtncolor1.SetImage(c => c.BackgroundImage, null);
            pbtncolor1.SetImage(c => c.DownImage, null);
            pbtncolor1.SetImage(p => p.HoverImage, null);
            pbtncolor1.SetImage(p => p.NormalImage, null);
            pbtncolor1.SetImage(p => p.SelectedImage, null);

            pbtncolor2.SetImage(c => c.BackgroundImage, null);
            pbtncolor2.SetImage(c => c.DownImage, null);
            pbtncolor2.SetImage(p => p.HoverImage, null);
            pbtncolor2.SetImage(p => p.NormalImage, null);
            pbtncolor2.SetImage(p => p.SelectedImage, null);

            pbtncolor3.SetImage(c => c.BackgroundImage, null);
            pbtncolor3.SetImage(c => c.DownImage, null);
            pbtncolor3.SetImage(p => p.HoverImage, null);
            pbtncolor3.SetImage(p => p.NormalImage, null);
            pbtncolor3.SetImage(p => p.SelectedImage, null);

            pbtncolor4.SetImage(c => c.BackgroundImage, null);
            pbtncolor4.SetImage(c => c.DownImage, null);
            pbtncolor4.SetImage(p => p.HoverImage, null);
            pbtncolor4.SetImage(p => p.NormalImage, null);
            pbtncolor4.SetImage(p => p.SelectedImage, null);

            pbtncolor5.SetImage(c => c.BackgroundImage, null);
            pbtncolor5.SetImage(c => c.DownImage, null);
            pbtncolor5.SetImage(p => p.HoverImage, null);
            pbtncolor5.SetImage(p => p.NormalImage, null);
            pbtncolor5.SetImage(p => p.SelectedImage, null);

            pbtncolor6.SetImage(c => c.BackgroundImage, null);
            pbtncolor6.SetImage(c => c.DownImage, null);
            pbtncolor6.SetImage(p => p.HoverImage, null);
            pbtncolor6.SetImage(p => p.NormalImage, null);
            pbtncolor6.SetImage(p => p.SelectedImage, null);

            pbtncolor7.SetImage(c => c.BackgroundImage, null);
            pbtncolor7.SetImage(c => c.DownImage, null);
            pbtncolor7.SetImage(p => p.HoverImage, null);
            pbtncolor7.SetImage(p => p.NormalImage, null);
            pbtncolor7.SetImage(p => p.SelectedImage, null);

            pbtncolor8.SetImage(c => c.BackgroundImage, null);
            pbtncolor8.SetImage(c => c.DownImage, null);
            pbtncolor8.SetImage(p => p.HoverImage, null);
            pbtncolor8.SetImage(p => p.NormalImage, null);
            pbtncolor8.SetImage(p => p.SelectedImage, null);

            pbtncolor9.SetImage(c => c.BackgroundImage, null);
            pbtncolor9.SetImage(c => c.DownImage, null);
            pbtncolor9.SetImage(p => p.HoverImage, null);
            pbtncolor9.SetImage(p => p.NormalImage, null);
            pbtncolor9.SetImage(p => p.SelectedImage, null);
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        private void DisposedReference()
        {
            _selectedline = null;
            _selectedcolor = null;
            _ownerform = null;
            EventDrawClick = null;
            _ctrl = null;
            _ownfrm = null;
        }

        /// <summary>
        /// Puts the popup's bottom edge on the anchor's top edge, 120 px to its left. An anchor at
        /// screen (500, 800) with form height 63 gives location (380, 737).
        /// </summary>
        private void adjust()
        {
            if (_ctrl == null) return;
            Point p = _ctrl.PointToScreen(new Point(0, 0));
            this.Location = new Point(p.X - 120, p.Y - this.Height);
        }

        #region mouse control
        /// <summary>
        /// Every close path goes through CloseForm.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
        private void CloseForm()
        {
            this.Close();
        }
        #endregion

        #region Others
        /// <summary>
        /// The designer container is disposed only on explicit disposal, not when disposing is
        /// false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
