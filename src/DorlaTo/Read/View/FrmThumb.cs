/*
 * Shows a book's page thumbnails as a horizontal row inside a borderless form, with a draggable
 * button acting as a custom scroll bar. Loadpage builds one ThumbItem per image and computes len,
 * the row's total width, which becomes the panel's scroll maximum. Dragging the button only moves
 * it within its track; the panel scrolls to the matching fraction when the mouse is released.
 * SelectPage moves the button and selection from outside. A click on a thumbnail raises
 * SelectedPage with its 1-based index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Read.Controls.CustomThumbItem;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.VModel;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Common;
using DorlaTo.Common.Res;


namespace DorlaTo.Read.View
{
    public class FrmThumb : System.Windows.Forms.Form
    {
        #region 成员变量
        private List<Image> _bookthumbs = new List<Image>();
        private ThumbItem _selecteditem = null;
        int lastpoint = 0;
        /// <summary>
        /// Tiled over the whole form on each paint as its background.
        /// </summary>
        TextureBrush brush = new TextureBrush(ImageResource.read_bottomToolbar_thumb_form_background);

        private int scrollvalue = 0;

        private int len = 0;

        private const int scrollspan = 5;

        private object obj = new object();

        private Panel thumbpanel;

        private PictureBox scrollbtn;

        private System.ComponentModel.IContainer components = null;

        public event EventHandler<SelectedPageArgs> SelectedPage; 
        #endregion

        public FrmThumb(List<Image> bookthumbs)
        {
            // InitializeComponent must create scrollbtn before Registor attaches handlers to it.
            // Loadpage must run before the scroll range is set, because it computes len.
            InitializeComponent();

            this.Font = FontHelper.Instance.SongTiFont(12F, System.Drawing.FontStyle.Regular); 

            Registor();

            _bookthumbs = bookthumbs;
            Loadpage();
            this.scrollbtn.BackgroundImage = ImageResource.read_bottomToolbar_thumb_scrollbutton;
            this.scrollbtn.BackgroundImageLayout = ImageLayout.Center;

            this.thumbpanel.HorizontalScroll.Minimum = 0;
            this.thumbpanel.HorizontalScroll.Maximum = len;
            this.thumbpanel.HorizontalScroll.Value = 0;
        }


        #region 内部函数
        private void Registor()
        {
            this.Paint += new PaintEventHandler(FrmThumb_Paint);
            this.scrollbtn.MouseDown += new MouseEventHandler(scrollbtn_MouseDown);
            this.scrollbtn.MouseUp += new MouseEventHandler(scrollbtn_MouseUp);
        }

        /// <summary>
        /// Creates one ThumbItem per image with 1-based indexes, and the first becomes the initial
        /// selection. Each item sits 143 - 10 = 133 pixels after the previous one, starting at x
        /// 25. For example, index 3 gives 2*143 - 2*10 = 266 and is shown at 291.
        /// </summary>
        private void Loadpage()
        {
            int index = 0;
            foreach (Image thumb in _bookthumbs)
            {
                index++;
                ThumbItem item = new ThumbItem(index, thumb);
                this.thumbpanel.Controls.Add(item);
                if (index == 1) _selecteditem = item;
                int x = (index - 1) * 143 - (index == 1 ? 0 : (index - 1) * 10);
                item.Location = new Point(x + 25, 6);
                // len ends as the right edge of the last thumbnail, x + 143; with five images x is
                // 532 and len is 675. With no images, len stays 0 and nothing is selected.
                if (_bookthumbs.FindLastIndex(i => i == thumb) == _bookthumbs.Count - 1) len = x + 143;
                item.ItemSelected += new EventHandler<ItemSelectedArgs>(item_ItemSelected);
            }
        }

        private void ScrollPanel()
        {
            // Maps the button's position on its track to the panel's scroll value. The track
            // starts at x 5 and spans Width - button width - 10. With Width 857 and the 120-wide
            // button, X 368 gives 363/727 ≈ 0.499, so a Maximum of 675 yields 337. A computed 0 is
            // written as 1.
            int locationx = scrollbtn.Location.X - 5;
            float per = locationx / (float)(this.Width - scrollbtn.Width - 10);
            this.thumbpanel.HorizontalScroll.Value = (int)(this.thumbpanel.HorizontalScroll.Maximum * per) == 0 ?
                1 : (int)(this.thumbpanel.HorizontalScroll.Maximum * per);
        } 
        #endregion

        #region 外部控制
        /// <summary>
        /// 选择相应页
        /// </summary>
        /// <param name="index"></param>
        public void SelectPage(int index)
        {
            // index is 1-based. The button moves to the same fraction of the track as the page's
            // offset within len, which reduces to (index - 1) / Count. With 5 pages and index 3,
            // that is 5 + 0.4 * 727, giving X 295; ScrollPanel then makes the panel follow.
            float per = len  / (float)_bookthumbs.Count;
            scrollbtn.Location = new Point((int)(5 + ((per * (index - 1)) / len) * (this.Width - 10 - scrollbtn.Width)),
                scrollbtn.Location.Y);
            ScrollPanel();
            _selecteditem.Selected = false;
            // Every control in thumbpanel is cast to ThumbItem, and First throws
            // InvalidOperationException when no item has this index, so index must lie between 1
            // and the page count.
            _selecteditem = this.thumbpanel.Controls.Cast<Control>()
                .Cast<ThumbItem>().First(i => i.Index == index);
            _selecteditem.Selected = true;
            _selecteditem.BringToFront();
        } 
        #endregion

        #region 内部消息处理
        void FrmThumb_Paint(object sender, PaintEventArgs e)
        {
            // The tiled background is painted only at run time, not in the designer.
            if (!this.DesignMode)
            {
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, Width, Height)); 
                e.Dispose();
            }
        }

        void item_ItemSelected(object sender, ItemSelectedArgs e)
        {
            // The old selection is cleared and the clicked item becomes current. It is brought to
            // the front so it is drawn over the 10 pixels it shares with each neighbour, and
            // SelectedPage reports its index.
            if (_selecteditem != null) _selecteditem.Selected = false;
            _selecteditem = sender as ThumbItem;
            _selecteditem.BringToFront();
            if (SelectedPage != null) SelectedPage(this, new SelectedPageArgs(_selecteditem.Index));
        }

        void scrollbtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Dragging ends here; the panel scrolls once, on release, not while the button moves.
            // Removing a freshly created delegate works because delegates compare by target and
            // method.
            scrollbtn.MouseMove -= new MouseEventHandler(scrollbtn_MouseMove);
            ScrollPanel();
        }

        void scrollbtn_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the button by the change in the mouse's screen X since the last event and
            // clamps it to the track between 5 and Width - 5 - button width. Each branch updates
            // lastpoint, so the next change is measured from here.
            int location = scrollbtn.Location.X + (Control.MousePosition.X - lastpoint);

            if (5 >= location)
            {
                scrollbtn.Location = new Point(5, scrollbtn.Location.Y);
                lastpoint = Control.MousePosition.X;
            }
            else if (this.Width - 5 - scrollbtn.Width <= location)
            {
                scrollbtn.Location = new Point(this.Width - 5 - scrollbtn.Width, scrollbtn.Location.Y);
                lastpoint = Control.MousePosition.X;
            }
            else if (5 < location && this.Width - 5 - scrollbtn.Width > location)
            {
                scrollbtn.Location = new Point(location, scrollbtn.Location.Y);
                lastpoint = Control.MousePosition.X;
            }
        }

        void scrollbtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used so the change stays valid while the button moves under
            // the cursor. MouseMove is attached only while the button is held down.
            lastpoint = Control.MousePosition.X;
            scrollbtn.MouseMove += new MouseEventHandler(scrollbtn_MouseMove);
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.thumbpanel = new System.Windows.Forms.Panel();
            this.scrollbtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.scrollbtn)).BeginInit();
            this.SuspendLayout();
            // 
            // thumbpanel
            // 
            this.thumbpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbpanel.BackColor = System.Drawing.Color.Transparent;
            this.thumbpanel.Location = new System.Drawing.Point(12, 0);
            this.thumbpanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.thumbpanel.Name = "thumbpanel";
            this.thumbpanel.Size = new System.Drawing.Size(833, 151);
            this.thumbpanel.TabIndex = 0;
            // 
            // scrollbtn
            // 
            this.scrollbtn.BackColor = System.Drawing.Color.Transparent;
            this.scrollbtn.Location = new System.Drawing.Point(20, 145);
            this.scrollbtn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.scrollbtn.Name = "scrollbtn";
            this.scrollbtn.Size = new System.Drawing.Size(120, 13);
            this.scrollbtn.TabIndex = 1;
            this.scrollbtn.TabStop = false;
            // 
            // FrmThumb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 163);
            this.Controls.Add(this.scrollbtn);
            this.Controls.Add(this.thumbpanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmThumb";
            ((System.ComponentModel.ISupportInitialize)(this.scrollbtn)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the 1-based page index of the chosen thumbnail.
    /// </summary>
    public class SelectedPageArgs : EventArgs
    {
        private int _index = 0;
        public int Index { get { return _index; } }

        public SelectedPageArgs(int index)
        {
            _index = index;
        }
    }
}
