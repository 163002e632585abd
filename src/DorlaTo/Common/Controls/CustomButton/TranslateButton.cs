/*
 * A WinForms user control that works as an image button: a picture box fills the control and a
 * centred label sits on top of it. Mouse events swap the picture and the label colour among
 * normal, hover and selected looks. Both children send the same mouse events to paired handlers
 * with identical bodies, so the button responds wherever the pointer lands. A click marks the
 * button selected and raises Click1, and that flag decides which look a MouseLeave restores.
 */
namespace DorlaTo.Common.Controls.CustomButton
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TranslateButton : UserControl
    {
        private Color downFCol = Color.Black;
        private Image downImg = null;
        private IContainer components = null;
        private PictureBox imgPic;
        private Image normalImg = null;
        private Color normalFCol = Color.Black;
        private Color overFCol = Color.Black;
        private Image overImg = null;
        /// <summary>
        /// Set to true by either Click handler and changed otherwise only by the Selected setter;
        /// clicking never clears it.
        /// </summary>
        private bool selected = false;
        private Color selectedFCol = Color.Black;
        private Image selectedImg = null;
        private Label titleLab;

        /// <summary>
        /// Raised with this control as sender, after selected has already become true, so handlers
        /// that read Selected see true.
        /// </summary>
        public event EventHandler Click1;

        public TranslateButton()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the flag before raising Click1, so a subscriber can set Selected to false to undo
        /// the selection.
        /// </summary>
        private void imgPic_Click(object sender, EventArgs e)
        {
            this.selected = true;
            if (this.Click1 != null)
            {
                this.Click1(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pressing shows the selected look, not the hover look, as feedback.
        /// </summary>
        private void imgPic_MouseDown(object sender, MouseEventArgs e)
        {
            this.imgPic.Image = this.selectedImg;
            this.titleLab.ForeColor = this.selectedFCol;
        }

        /// <summary>
        /// Applies the hover look even when the button is selected; MouseLeave later restores the
        /// selected look.
        /// </summary>
        private void imgPic_MouseEnter(object sender, EventArgs e)
        {
            this.imgPic.Image = this.overImg;
            this.titleLab.ForeColor = this.overFCol;
        }

        /// <summary>
        /// Chooses the look from the selected flag; after a click this settles on the selected
        /// image and colour.
        /// </summary>
        private void imgPic_MouseLeave(object sender, EventArgs e)
        {
            if (!this.selected)
            {
                this.imgPic.Image = this.normalImg;
                this.titleLab.ForeColor = this.normalFCol;
            }
            else
            {
                this.imgPic.Image = this.selectedImg;
                this.titleLab.ForeColor = this.selectedFCol;
            }
        }

        /// <summary>
        /// Returns to the hover look because the pointer is still over the button.
        /// </summary>
        private void imgPic_MouseUp(object sender, MouseEventArgs e)
        {
            this.imgPic.Image = this.overImg;
            this.titleLab.ForeColor = this.overFCol;
        }

        /// <summary>
        /// The label is added to the picture box, not to this control, so it draws over the image.
        /// The picture box is docked to fill the control, so centring the label against this
        /// control's Width and Height lines up with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgPic = new PictureBox();
            this.titleLab = new Label();
            ((ISupportInitialize)this.imgPic).BeginInit();
            base.SuspendLayout();
            this.imgPic.Dock = DockStyle.Fill;
            this.imgPic.Location = new Point(0, 0);
            this.imgPic.Name = "imgPic";
            this.imgPic.Size = new Size(0x67, 0x2b);
            this.imgPic.TabIndex = 0;
            this.imgPic.TabStop = false;
            this.imgPic.Click += new EventHandler(this.imgPic_Click);
            this.imgPic.MouseDown += new MouseEventHandler(this.imgPic_MouseDown);
            this.imgPic.MouseEnter += new EventHandler(this.imgPic_MouseEnter);
            this.imgPic.MouseLeave += new EventHandler(this.imgPic_MouseLeave);
            this.imgPic.MouseUp += new MouseEventHandler(this.imgPic_MouseUp);
            this.titleLab.AutoSize = true;
            this.titleLab.Location = new Point(0x1f, 15);
            this.titleLab.Name = "titleLab";
            this.titleLab.Size = new Size(0, 0xc);
            this.titleLab.TabIndex = 1;
            this.titleLab.TextAlign = ContentAlignment.MiddleCenter;
            this.titleLab.TextChanged += new EventHandler(this.titleLab_TextChanged);
            this.titleLab.Click += new EventHandler(this.titleLab_Click);
            this.titleLab.MouseDown += new MouseEventHandler(this.titleLab_MouseDown);
            this.titleLab.MouseEnter += new EventHandler(this.titleLab_MouseEnter);
            this.titleLab.MouseLeave += new EventHandler(this.titleLab_MouseLeave);
            this.titleLab.MouseUp += new MouseEventHandler(this.titleLab_MouseUp);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.imgPic.Controls.Add(this.titleLab);
            base.Controls.Add(this.imgPic);
            base.Name = "TranslateButton";
            base.Size = new Size(0x67, 0x2b);
            base.Resize += new EventHandler(this.TranslateButton_Resize);
            ((ISupportInitialize)this.imgPic).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Mirrors imgPic_Click, because the label covers part of the picture box and takes its own
        /// mouse events.
        /// </summary>
        private void titleLab_Click(object sender, EventArgs e)
        {
            this.selected = true;
            if (this.Click1 != null)
            {
                this.Click1(this, new EventArgs());
            }
        }

        private void titleLab_MouseDown(object sender, MouseEventArgs e)
        {
            this.imgPic.Image = this.selectedImg;
            this.titleLab.ForeColor = this.selectedFCol;
        }

        private void titleLab_MouseEnter(object sender, EventArgs e)
        {
            this.imgPic.Image = this.overImg;
            this.titleLab.ForeColor = this.overFCol;
        }

        private void titleLab_MouseLeave(object sender, EventArgs e)
        {
            if (!this.selected)
            {
                this.imgPic.Image = this.normalImg;
                this.titleLab.ForeColor = this.normalFCol;
            }
            else
            {
                this.imgPic.Image = this.selectedImg;
                this.titleLab.ForeColor = this.selectedFCol;
            }
        }

        private void titleLab_MouseUp(object sender, MouseEventArgs e)
        {
            this.imgPic.Image = this.overImg;
            this.titleLab.ForeColor = this.overFCol;
        }

        /// <summary>
        /// The label auto-sizes, so its width changes with its text and it must be recentred. For a
        /// 103×43 control and a 40×12 label: x = (103−40)/2 = 31 and y = (43−12)/2 = 15. A label
        /// wider than the control gets a negative x.
        /// </summary>
        private void titleLab_TextChanged(object sender, EventArgs e)
        {
            this.titleLab.Location = new Point((this.Width - this.titleLab.Width) / 2, (this.Height - this.titleLab.Height) / 2);
        }

        /// <summary>
        /// Keeps the label centred as the control, and with it the docked picture box, changes
        /// size.
        /// </summary>
        private void TranslateButton_Resize(object sender, EventArgs e)
        {
            this.titleLab.Location = new Point((this.Width - this.titleLab.Width) / 2, (this.Height - this.titleLab.Height) / 2);
        }

        /// <summary>
        /// Like the other look properties with no setter side effect, a new value takes effect only
        /// on the next mouse event or Selected assignment.
        /// </summary>
        [Browsable(true)]
        public Color DownForeColor
        {
            get
            {
                return this.downFCol;
            }
            set
            {
                this.downFCol = value;
            }
        }

        [Browsable(true)]
        public Image DownImage
        {
            get
            {
                return this.downImg;
            }
            set
            {
                this.downImg = value;
            }
        }

        [Browsable(true)]
        public Color NormalForeColor
        {
            get
            {
                return this.normalFCol;
            }
            // Applies the colour at once, even if the button is currently selected or hovered.
            set
            {
                this.normalFCol = value;
                this.titleLab.ForeColor = this.normalFCol;
            }
        }

        [Browsable(true)]
        public Image NormalImage
        {
            get
            {
                return this.normalImg;
            }
            // Shows the image at once, which is why setting it in the designer gives the control
            // its initial picture.
            set
            {
                this.normalImg = value;
                this.imgPic.Image = this.normalImg;
            }
        }

        [Browsable(true)]
        public Color OverForeColor
        {
            get
            {
                return this.overFCol;
            }
            set
            {
                this.overFCol = value;
            }
        }

        [Browsable(true)]
        public Image OverImage
        {
            get
            {
                return this.overImg;
            }
            set
            {
                this.overImg = value;
            }
        }

        /// <summary>
        /// Lets code select or clear the button and redraw it immediately, without any click.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                if (this.selected)
                {
                    this.imgPic.Image = this.selectedImg;
                    this.titleLab.ForeColor = this.selectedFCol;
                }
                else
                {
                    this.imgPic.Image = this.normalImg;
                    this.titleLab.ForeColor = this.normalFCol;
                }
            }
        }

        [Browsable(true)]
        public Color SelectedForeColor
        {
            get
            {
                return this.selectedFCol;
            }
            set
            {
                this.selectedFCol = value;
            }
        }

        [Browsable(true)]
        public Image SelectedImage
        {
            get
            {
                return this.selectedImg;
            }
            set
            {
                this.selectedImg = value;
            }
        }

        /// <summary>
        /// Reads and writes the label's text rather than the control's own, so the caption appears
        /// over the image.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return this.titleLab.Text;
            }
            set
            {
                this.titleLab.Text = value;
                // Recentres here as well as in titleLab_TextChanged; both calls use the same
                // formula, so the result is the same.
                this.titleLab.Location = new Point((this.Width - this.titleLab.Width) / 2, (this.Height - this.titleLab.Height) / 2);
            }
        }
    }
}
