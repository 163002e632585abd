/*
 * Shows a borderless, transparent-backed strip of resource icons over a dimmed black backdrop
 * form, with previous and next buttons that scroll the row. LoadResourceList lays out one icon per
 * resource, choosing the image from its type, and computes the scroll range that the buttons move
 * through in fixed steps. Whenever the strip becomes visible the backdrop is shown as well, and
 * when the strip loses activation both are hidden. Clicking an icon converts its resource to a
 * ResourceVo and opens it through ReadBookServiceHelper, if one is set.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Controls.CustomThumbItem;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.VModel;
using DorlaTo.Common.CharHelper;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using AxShockwaveFlashObjects;
using System.Web;

#endregion

namespace DorlaTo.Read.View
{
    public class FrmTeachingNavigation : Form
    {
        /// <summary>
        /// Service used to open a clicked resource; while it is null, clicks do nothing.
        /// </summary>
        ReadBookServiceHelper m_readerSvr;

        /// <summary>
        /// 教学导航所支持的文件类型
        /// </summary>
        public readonly List<ResourceType> FileTypes = new List<ResourceType> {
            new ResourceType{ Format = ResourceFormatType.Document,Extensions = new[]{"doc","docx","xls","xlsx","ppt","pptx","txt","rtf","xml","pdf"}},
            new ResourceType{ Format = ResourceFormatType.Image,Extensions = new[]{"jpg","jpeg","gif","bmp","png","tif"}},
            new ResourceType{ Format = ResourceFormatType.MultiMedia,Extensions = new[]{"mp3","Mid","wma","wav","m4a","voc","rm","rmvb","flv","Avi","mkv","wmv","MP4","f4v","mpg","asf","webm","mov","swf"}},
            new ResourceType{ Format = ResourceFormatType.QuestionCard,Extensions = new[]{"uct"}},
            new ResourceType{ Format = ResourceFormatType.TurningCard,Extensions = new[]{"ucf"}},
            new ResourceType{ Format = ResourceFormatType.ImportantCard,Extensions = new[]{"ucd"}},
            new ResourceType{ Format = ResourceFormatType.Other,Extensions = new string[0]}
        };
        /// <summary>
        /// A single backdrop form, created on first show and reused after that.
        /// </summary>
        private Form frmBack = null;

        private DorlaTo.Read.Controls.CustomButton.PictureButton picPrevious;
        private DorlaTo.Read.Controls.CustomButton.PictureButton picNext;
        private Panel panelMain;

        /// <summary>
        /// scrollMax is recomputed by LoadResourceList. scrollValue holds the position set by the
        /// buttons, which move it scrollStep pixels per click.
        /// </summary>
        private int scrollMax = 0;
        private int scrollStep = 130;
        private int scrollValue = 0;

        private System.ComponentModel.IContainer components = null;

        public FrmTeachingNavigation()
        {
            InitializeComponent();
            // Pixels of this colour are rendered transparent, so only the buttons and resource
            // items show over the backdrop.
            BackColor = TransparencyKey = Color.FromArgb(3, 3, 3);
            ShowInTaskbar = false;
            this.Deactivate += new EventHandler(FrmTeachingNavigation_Deactivate);
            this.panelMain.HorizontalScroll.Enabled = true;
            this.picPrevious.UpImage = ImageResource.read_navigation_nav_previous_up;
            this.picPrevious.DownImage = ImageResource.read_navigation_nav_previous_over;
            this.picPrevious.OverImage = ImageResource.read_navigation_nav_previous_over;
            this.picPrevious.Click += new EventHandler(picPrevious_Click);

            this.picNext.UpImage = ImageResource.read_navigation_nav_next_up;
            this.picNext.DownImage = ImageResource.read_navigation_nav_next_down;
            this.picNext.OverImage = ImageResource.read_navigation_nav_next_over;
            this.picNext.Click += new EventHandler(picNext_Click);

            // Order matters: the panel's bounds are derived from picPrevious's position and size,
            // so the buttons are placed first.
            AdjustNavigationButtonLocation();
            AdjustPanelLocation();
        }

        public ReadBookServiceHelper ReadBookServiceHelper
        {
            get { return m_readerSvr; }
            set { m_readerSvr = value; }
        }

        //调整窗体时，必须对按钮的位置进行相应调整
        public void AdjustNavigationButtonLocation()
        {
            // Centres both buttons vertically, 50 pixels in from each side; at Height 197 with
            // 43-pixel buttons, the top is at 77. The anchors keep each button at its side when
            // the form resizes.
            int interval = (Height - this.picPrevious.Height) / 2;
            this.picPrevious.Location = new Point(50, interval);
            this.picNext.Location = new Point(Width - this.picNext.Width - 50, interval);
            picPrevious.Anchor = AnchorStyles.Left;
            picNext.Anchor = AnchorStyles.Right;
        }

        internal void LoadResourceList(List<resource> resource)
        {
            // Items from any previous list are removed before the new one is laid out.
            panelMain.Controls.Clear();

            int spaceWidth = 150;
            int space = 20;
            int width = 0;
            for (int i = 0; i < resource.Count; i++)
            {
                ResourceItem resItem = new ResourceItem();
                width = resItem.Width;
                // Items step 150 pixels to the right from x 20 (index 0 at 20, index 1 at 170) and
                // alternate in height. Even indexes get a random top of 0–9 and odd ones 30–39,
                // giving a staggered row.
                if (i % 2 == 0)
                {
                    resItem.Location = new Point(i * spaceWidth + space, new Random(DateTimeOffset.Now.Millisecond).Next(0, 10));
                }
                else
                {
                    resItem.Location = new Point(i * spaceWidth + space, new Random(DateTimeOffset.Now.Millisecond).Next(30, 40));
                }

                // res_type is compared with each extension string exactly, so case counts. The
                // Other entry's list is empty and never matches, so an unmatched type gets a new
                // Other instance here.
                ResourceType type = FileTypes.Find(fiType => fiType.Extensions.Contains(resource[i].res_type));
                if (type == null) type = new ResourceType() { Format = ResourceFormatType.Other };
                switch (type.Format)
                {
                    case ResourceFormatType.Document:
                        resItem.NormalImage = ImageResource.read_navigation_document;
                        break;
                    case ResourceFormatType.Image:
                        resItem.NormalImage = ImageResource.read_navigation_image;
                        break;
                    case ResourceFormatType.ImportantCard:
                        resItem.NormalImage = ImageResource.read_navigation_important;
                        break;
                    case ResourceFormatType.MultiMedia:
                        resItem.NormalImage = ImageResource.read_navigation_multimedia;
                        break;
                    case ResourceFormatType.Other:
                        resItem.NormalImage = ImageResource.read_navigation_other;
                        break;
                    case ResourceFormatType.QuestionCard:
                        resItem.NormalImage = ImageResource.read_navigation_questioncard;
                        break;
                    case ResourceFormatType.TurningCard:
                        resItem.NormalImage = ImageResource.read_navigation_turningcard;
                        break;
                }

                resItem.Title = resource[i].title;
                resItem.Tag = resource[i];
                resItem.OnResourceClick += new EventHandler<EventArgs>(item_OnResourceClick);

                panelMain.Controls.Add(resItem);
            }

            // The range uses the last item's width plus a 20-pixel gap before each item and after
            // the last: three 100-wide items give 300 + 80 = 380. With an empty list, width stays
            // 0 and scrollMax is 20.
            scrollMax = resource.Count * width + space * (resource.Count + 1);
            scrollValue = 0;
            // The value is reset before Maximum changes, so it stays inside the new range.
            panelMain.HorizontalScroll.Value = 0;
            panelMain.HorizontalScroll.Maximum = scrollMax;
        }

        private void AdjustPanelLocation()
        {
            // Fits the panel between the two buttons with 15 pixels of clearance. With picPrevious
            // at x 50, 42 wide, and Width 709, the panel starts at x 107 and is 709 - 100 - 84 -
            // 30 = 495 wide. It sits 15 pixels from the top and is 30 pixels shorter than the
            // form.
            this.panelMain.Location = new Point(this.picPrevious.Location.X + this.picPrevious.Width + 15, 15);
            this.panelMain.Size = new Size(Width - this.picPrevious.Location.X * 2 - this.picPrevious.Width * 2 - 30, Height - 30);
            this.panelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void ShowBackForm()
        {
            if (frmBack == null)
            {
                frmBack = new Form();
            }

            // The backdrop is a 60%-opaque black form that copies this strip's size, position,
            // border and taskbar settings, so it covers the same area.
            frmBack.BackColor = Color.Black;
            frmBack.Opacity = 0.6;
            frmBack.Width = Width;
            frmBack.Height = Height;
            frmBack.Location = this.Location;
            frmBack.FormBorderStyle = FormBorderStyle;
            frmBack.ShowInTaskbar = ShowInTaskbar;
            frmBack.StartPosition = StartPosition;
            frmBack.Show();
        }

        /// <summary>
        /// The backdrop appears every time the strip becomes visible, just before the strip, so the strip sits above it and stays active.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value)
            {
                this.ShowBackForm();
            }

            base.SetVisibleCore(value);
        }

        void FrmTeachingNavigation_Deactivate(object sender, EventArgs e)
        {
            // Losing activation, such as a click on another window, hides the strip and its
            // backdrop together.
            this.Hide();
            if (frmBack != null)
            {
                frmBack.Hide();
            }
        }

        void item_OnResourceClick(object sender, EventArgs e)
        {
            if (sender == null) return;
            Object tag = (sender as ResourceItem).Tag;
            if (tag == null) return;

            // Each tag holds the database resource entity set in LoadResourceList; it is converted
            // to a ResourceVo before the service opens it.
            resource resource = tag as resource;
            if (ReadBookServiceHelper != null)
            {
                ResourceVo vo = ResourceVo.FromEntity(resource);

                ReadBookServiceHelper.OpenResource(vo);
            }
        }

        private void picNext_Click(object sender, EventArgs e)
        {
            // A step is taken only when the result stays below scrollMax, so the view can stop
            // short of the end. With scrollMax 380 it goes 0, 130, 260 and then stays at 260.
            if (scrollValue + scrollStep < scrollMax)
            {
                scrollValue += scrollStep;
                this.panelMain.HorizontalScroll.Value = scrollValue;
            }
        }

        private void picPrevious_Click(object sender, EventArgs e)
        {
            // Backward steps clamp at 0 instead of being refused.
            if (scrollValue - scrollStep > 0)
            {
                scrollValue -= scrollStep;
            }
            else
            {
                scrollValue = 0;
            }
            this.panelMain.HorizontalScroll.Value = scrollValue;
        }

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
            this.picPrevious = new DorlaTo.Read.Controls.CustomButton.PictureButton();
            this.picNext = new DorlaTo.Read.Controls.CustomButton.PictureButton();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).BeginInit();
            this.SuspendLayout();
            // 
            // picPrevious
            // 
            this.picPrevious.DownImage = null;
            this.picPrevious.Location = new System.Drawing.Point(12, 73);
            this.picPrevious.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picPrevious.Name = "picPrevious";
            this.picPrevious.OverImage = null;
            this.picPrevious.Size = new System.Drawing.Size(42, 43);
            this.picPrevious.TabIndex = 0;
            this.picPrevious.TabStop = false;
            this.picPrevious.UpImage = null;
            // 
            // picNext
            // 
            this.picNext.DownImage = null;
            this.picNext.Location = new System.Drawing.Point(664, 73);
            this.picNext.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.picNext.Name = "picNext";
            this.picNext.OverImage = null;
            this.picNext.Size = new System.Drawing.Size(42, 43);
            this.picNext.TabIndex = 1;
            this.picNext.TabStop = false;
            this.picNext.UpImage = null;
            // 
            // panelMain
            // 
            this.panelMain.Location = new System.Drawing.Point(60, 12);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(598, 171);
            this.panelMain.TabIndex = 2;
            // 
            // FrmTeachingNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 197);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.picNext);
            this.Controls.Add(this.picPrevious);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmTeachingNavigation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmTeachingNavigation";
            ((System.ComponentModel.ISupportInitialize)(this.picPrevious)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs a resource format with the file extensions that map to it.
    /// </summary>
    public class ResourceType
    {
        /// <summary>
        /// Extensions without a leading dot, compared directly with a resource's res_type.
        /// </summary>
        public string[] Extensions { get; set; }

        public ResourceFormatType Format { get; set; }
    }
}
