/*
 * Shows a page thumbnail tile: a colored background panel framing a thumbnail panel, a page number
 * built from digit images in a small corner panel, and stretched images along the right and bottom
 * edges. The constructor lays out the controls and wires the mouse handlers; Initcontrol must then
 * be called to load the images and build the number. The _isSelect flag decides the background
 * color in the IsSelect setter, in Initcontrol and on mouse leave. Mouse enter always applies a
 * lighter hover color, and a click raises SelectEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorlaTo.Common.Res;

using DorlaTo.Common.Extension;

namespace DorlaTo.BlackBord.controls
{
    public partial class UCThumItem : UserControl
    {
        private bool _isSelect = false;//是否选中。
        /// <summary>
        /// Holds the ones digit, or the only digit for pages 1 to 9; it is set only by SetNum.
        /// </summary>
        private PictureBox pboxNum;
        /// <summary>
        /// Holds the tens digit; SetNum creates it only for numbers outside 1 to 9, so it stays
        /// null otherwise.
        /// </summary>
        private PictureBox pboxNum2;
        /// <summary>
        /// Raised only from clicks on pnlThum, with this control as sender and the click's
        /// MouseEventArgs as arguments.
        /// </summary>
        public event EventHandler<EventArgs> SelectEvent;

        public bool IsSelect { get {
            return _isSelect;
        } set {
            // Setting the value recolors pnlbg at once; the selected color is the same RGB
            // 197,141,61 that the designer gives pnlbg at start.
            if (value)
            {
                pnlbg.BackColor = Color.FromArgb(197, 141, 61);
            }
            else {
                pnlbg.BackColor = Color.Transparent;
            }
            _isSelect = value;
        } }

        public UCThumItem()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because pnlThum and pnlNumBG only
            // exist once it has run.
            this.RegisterEvent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="num"></param>
        public void Initcontrol( int num)
        {
            // Images are loaded here rather than in the constructor, so the tile shows no digit or
            // edge images until this is called.
            pnlNumBG.SetImage(p => p.BackgroundImage, ImageResource.blackbord_thum_numbg);
            pboxright.SetImage(p => p.Image, ImageResource.blackbord_thum_ttright);
            pboxbottom.SetImage(p => p.Image, ImageResource.blackbord_thum_trigthbottom);

            if (_isSelect)
            {
                pnlbg.BackColor = Color.FromArgb(197, 141, 61);
            }
            else {
                pnlbg.BackColor = Color.Transparent;
            }
              SetNum(num);
        }

        /// <summary>
        /// 设置页码
        /// </summary>
        /// <param name="num"></param>
        private void SetNum(int num)
        {
            //页码1-9
            if (num > 0 && num <= 9)
            {
                this.pboxNum = new System.Windows.Forms.PictureBox();
                this.pboxNum.BackColor = System.Drawing.Color.Transparent;
                // A lone 10-pixel-wide digit at x=6 sits centered in the 22-pixel pnlNumBG, since
                // (22 - 10) / 2 = 6.
                this.pboxNum.Location = new System.Drawing.Point(6, 5);
                pboxNum.SetImage(p=>p.Image, GetNumImage(num));
                this.pboxNum.Name = "pboxNum";
                this.pboxNum.Size = new System.Drawing.Size(10, 12);
                this.pboxNum.TabIndex = 1;
                this.pboxNum.TabStop = false;
                if (pboxNum != null) { 
                    // Hover handlers go on the digit boxes as well, because moving onto a child
                    // raises MouseLeave on its parent, and this MouseEnter puts the hover color
                    // back.
                    pboxNum.MouseEnter += new EventHandler(pnlThum_MouseEnter);
                    pboxNum.MouseLeave += new EventHandler(pnlThum_MouseLeave);
                }
                pnlNumBG.Controls.Add(pboxNum);
            }
            else {
                // Every other number, including 0, takes this branch. For 27, ge = 27 / 10 = 2 and
                // the ones digit is 27 - 2 * 10 = 7, so pboxNum shows 7 at x=10 and pboxNum2 shows
                // 2 at x=2.
                int ge = num / 10;
                this.pboxNum = new System.Windows.Forms.PictureBox();
                this.pboxNum.BackColor = System.Drawing.Color.Transparent;
                this.pboxNum.Location = new System.Drawing.Point(10, 5);
                pboxNum.SetImage(p=>p.Image, GetNumImage(num - ge*10));
                this.pboxNum.Name = "pboxNum";
                this.pboxNum.Size = new System.Drawing.Size(10, 12);
                this.pboxNum.TabIndex = 1;
                this.pboxNum.TabStop = false;
                if (pboxNum != null) { 
                    pboxNum.MouseEnter += new EventHandler(pnlThum_MouseEnter);
                    pboxNum.MouseLeave += new EventHandler(pnlThum_MouseLeave);
                }
                 pnlNumBG.Controls.Add(pboxNum);

                 this.pboxNum2 = new System.Windows.Forms.PictureBox();
                 this.pboxNum2.BackColor = System.Drawing.Color.Transparent;
                 // The tens digit at x=2 and the ones digit at x=10 together cover pixels 2 to 20
                 // of the 22-pixel panel.
                 this.pboxNum2.Location = new System.Drawing.Point(2, 5);
                 pboxNum2.SetImage(p=>p.Image, GetNumImage(ge));
                 this.pboxNum2.Name = "pboxNum";
                 this.pboxNum2.Size = new System.Drawing.Size(10, 12);
                 this.pboxNum2.TabIndex = 1;
                 this.pboxNum2.TabStop = false;
                 if (pboxNum2 != null)
                 {
                     pboxNum2.MouseEnter += new EventHandler(pnlThum_MouseEnter);
                     pboxNum2.MouseLeave += new EventHandler(pnlThum_MouseLeave);
                 }
                 pnlNumBG.Controls.Add(pboxNum2);
            }
        }

        /// <summary>
        /// Maps a single digit to its image; any value outside 0 to 9 matches no case and returns
        /// null.
        /// </summary>
        private Image GetNumImage(int num)
        {
            Image img = null;
            switch (num)
            {
                case 1:
                    img = ImageResource.blackbord_thum_1;
                    break;
                case 2:
                    img = ImageResource.blackbord_thum_2;
                    break;
                case 3:
                    img = ImageResource.blackbord_thum_3;
                    break;
                case 4:
                    img = ImageResource.blackbord_thum_4;
                    break;
                case 5:
                    img = ImageResource.blackbord_thum_5;
                    break;
                case 6:
                    img = ImageResource.blackbord_thum_6;
                    break;
                case 7:
                    img = ImageResource.blackbord_thum_7;
                    break;
                case 8:
                    img = ImageResource.blackbord_thum_8;
                    break;
                case 9:
                    img = ImageResource.blackbord_thum_9;
                    break;
                case 0:
                    img = ImageResource.blackbord_thum_0;
                    break;
            }
            return img;
        }

        private  void DisposeImage()
        {
            pnlNumBG.SetImage(p => p.BackgroundImage, null);
            pboxNum.SetImage(p => p.Image, null);
            pboxNum2.SetImage(p => p.Image, null);
            pboxright.SetImage(p => p.Image, null);
            pboxbottom.SetImage(p => p.Image, null);

        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // Only pnlThum gets the click handler, so clicks that land on the number panel or its
            // digits do not raise SelectEvent.
            pnlThum.MouseEnter += new EventHandler(pnlThum_MouseEnter);
            pnlThum.MouseLeave += new EventHandler(pnlThum_MouseLeave);
            pnlThum.MouseClick += new MouseEventHandler(pnlThum_MouseClick);

            pnlNumBG.MouseEnter += new EventHandler(pnlThum_MouseEnter);
            pnlNumBG.MouseLeave += new EventHandler(pnlThum_MouseLeave);
        }

        /// <summary>
        /// 取消事件注册
        /// </summary>
        private void UnRegisterEvent()
        {
            pnlThum.MouseEnter -= new EventHandler(pnlThum_MouseEnter);
            pnlThum.MouseLeave -= new EventHandler(pnlThum_MouseLeave);
            pnlThum.MouseClick -= new MouseEventHandler(pnlThum_MouseClick);
            if (pboxNum != null)
            { 
            pboxNum.MouseEnter -= new EventHandler(pnlThum_MouseEnter);
            pboxNum.MouseLeave -= new EventHandler(pnlThum_MouseLeave);
            }
            if (pboxNum2 != null)
            {
                pboxNum2.MouseEnter -= new EventHandler(pnlThum_MouseEnter);
                pboxNum2.MouseLeave -= new EventHandler(pnlThum_MouseLeave);
            }
            pnlNumBG.MouseEnter -= new EventHandler(pnlThum_MouseEnter);
            pnlNumBG.MouseLeave -= new EventHandler(pnlThum_MouseLeave);
        }

        private void pnlThum_MouseClick(object sender, MouseEventArgs e)
        {
            // With no subscribers the click is ignored.
            if (SelectEvent != null)
            {
                SelectEvent(this, e);
            }
        }

        //鼠标离开控件
        private void pnlThum_MouseLeave(object sender, EventArgs e)
        {
            // Restores the color that matches the selection state, following the same rule as the
            // IsSelect setter.
            if (_isSelect)
            {
                pnlbg.BackColor = Color.FromArgb(197, 141, 61);
            }
            else {
                pnlbg.BackColor = Color.Transparent;
            }           
        }

        //鼠标进入控件
        private void pnlThum_MouseEnter(object sender, EventArgs e)
        {
            // The hover color is applied even to a selected tile and stays until MouseLeave
            // restores the selection color.
            pnlbg.BackColor = Color.FromArgb(255, 222, 176);
        }
    }
}
