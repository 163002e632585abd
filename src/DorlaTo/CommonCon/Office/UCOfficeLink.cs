/*
 * Shows a linked Office file as an icon with a caption below it and opens that file when clicked.
 * LoadControl chooses the icon from the resource extension, and the paint override draws the icon
 * and caption centred in the control. Clicks go to an OfficeObjectAction, together with the
 * courseware state last reported by the teach context's StatChanged event. Double-clicks are
 * swallowed in WndProc. DisposedReference closes the file and clears the cached resources.
 */
using System;
using System.Windows.Forms;
using DorlaTo.ICore;
using DorlaTo.Model.TeachModel.Object;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.ICore.ITeach;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Common;
using System.Drawing;
using System.IO;
using DorlaTo.ICore.UI;
using System.Linq;
namespace DorlaTo.CommonCon.Office
{
    public partial class UCOfficeLink : TeachControl ,IDisposable
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The caption drawn under the icon; setOfficeType ends by setting it to Model.Description.
        /// </summary>
        public string _officeType;
        OfficeObjectAction objAction;
        /// <summary>
        /// The last state received from StatChanged; until the first event it holds the enum's
        /// default.
        /// </summary>
        CoursewareState _state;
        /// <summary>
        /// 存储当前的文件图片
        /// </summary>
        private Bitmap _curOffice = null;
        private Font _font = null;
        /// <summary>
        /// ControlType must be set before initAction and AddAction, because both reach the teach
        /// bus through it.
        /// </summary>
        public UCOfficeLink(ITeachControlType controlType)
        {
            ControlType = controlType;
            InitializeComponent();
            SetDoubleBuffer();
            initAction();

            AddAction();
        }

        private void AddAction()
        {
            this.Resize += UCJhzt_Resize;
            this.LocationChanged += UCJhzt_LocationChanged;
            this.Click += (sender, e)=>{
                // objAction and _state are read at click time, so the file opens in whatever state
                // was last reported.
                objAction.OpenFile(this.Model,_state);
            };
            ControlType.TeachBus.TeachContext.StatChanged += TeachContext_StatChanged;
        }

        private void initAction()
        {
            setLabelFont();
            // Is null if the bus returns something other than an OfficeObjectAction.
            objAction = ControlType.TeachBus.CreateObjectModelAction("Office") as OfficeObjectAction;
        }

        private void setLabelFont()
        {
            _font = DorlaTo.Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
        }

        private void SetDoubleBuffer()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true); //不使用系统Paint代码
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Applies the style bits set above right away.
            UpdateStyles();
        }

        protected override void DisposedReference()
        {
            // Asks the action to close the file linked to this model before references are
            // released.
            objAction.CloseFile(this.Model);
            this.Resize -= UCJhzt_Resize;
            this.LocationChanged -= UCJhzt_LocationChanged;
            this.Click -= (sender, e) => { };
            _curOffice = null;
            _font = null;
            base.DisposedReference();
        }

        public override void LoadControl()
        {
            var model = (OfficeObject)Model;
            setOfficeType();
    

        }

      

        void TeachContext_StatChanged(CoursewareState obj)
        {
            _state = obj;
        }

        /// <summary>
        /// Looks up base directory\img\fileName in the TeachUI image cache. Returns null if there
        /// is no TeachUI, the cache has nothing, or the result is not a Bitmap.
        /// </summary>
        private Bitmap GetImage(string fileName)
        {
            Image image = null;
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", fileName);
            ITeachUI teachUi = MyApp.Facade.UILayer().TeachUI;
            if (teachUi != null)
            {
                image = teachUi.GetImageFromCache(fullPath);
            }
          
            return image as Bitmap;
        }

        /// <summary>
        /// Left double-clicks are dropped before base handling, so only single clicks reach the
        /// Click handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDBLCLK = 0x0203;
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                return;
            }
            base.WndProc(ref m);

        }


        /// <summary>
        /// Matching is case-sensitive, so only lowercase extensions select an icon. An unmatched
        /// extension leaves _curOffice unchanged, null on first load, and then nothing is drawn.
        /// </summary>
        private void setOfficeType()
        {
            switch (Model.ResourceExtName)
            {
                case "doc":
                    _officeType = "office 文档";
                    _curOffice = GetImage("teach\\filelink\\word.png");
                    break;
                case "docx":
                    _officeType = "office 文档";
                    _curOffice = GetImage("teach\\filelink\\word.png");
                    break;
                case "xlsx":
                    _officeType = "excel 文档";
                    _curOffice = GetImage("teach\\filelink\\excel.png");
                    break;
                case "xls":
                    _officeType = "excel 文档";
                    _curOffice = GetImage("teach\\filelink\\excel.png");
                    break;
                case "ppt":
                    _curOffice = GetImage("teach\\filelink\\ppt.png");
                    break;
                case "pptx":
                    _curOffice = GetImage("teach\\filelink\\ppt.png");
                    break;
                case "pps":
                    _curOffice = GetImage("teach\\filelink\\ppt.png");
                    break;
            }
            _officeType = Model.Description;
        }

       

        /// <summary>
        /// The extension is lowercased and stripped of dots, so "Report.DOCX" is checked as "docx"
        /// against the control type's extension list.
        /// </summary>
        protected bool ChecFileType(string fileName)
        {
            var theExt = Path.GetExtension(fileName).ToLower().Replace(".", "");

            return Model.TeachControlMetaValue.ExtNames.Contains(theExt);
        }

        public override void ChangingState(ControlState state)
        {
           

            base.ChangingState(state);
        }

        /// <summary>
        /// With UserPaint and AllPaintingInWmPaint set, the icon and caption are painted here
        /// together with the background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            drawLinkString(e.Graphics);
            drawOfficeIconWithText(e.Graphics);
        }


        /// <summary>
        /// Draws nothing without a caption, icon, font or non-empty sizes. The text is centred
        /// horizontally, 8 pixels below the vertically centred icon. With a 173x187 control, a
        /// 64x64 icon and text 80 wide, x=(173-80)/2=46 and y=(187-64)/2+64+8=133.
        /// </summary>
        private void drawLinkString(Graphics g)
        {
            if (string.IsNullOrEmpty(_officeType))
            return;
            if (_curOffice == null)
                return;
            var sSize = _curOffice.Size;
            var cSize = this.Size;
            if (sSize.IsEmpty || cSize.IsEmpty)
                return;


            if (_font == null) return;

            SizeF strSize = g.MeasureString(_officeType, _font);
            Point p = new Point((cSize.Width - strSize.ToSize().Width) / 2,
                  (cSize.Height - sSize.Height) / 2);
            p=new Point(p.X,p.Y + sSize.Height + 8);
            g.DrawString(_officeType, _font, new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#424242")),
                p);
        }

        /// <summary>
        /// The icon is centred; with a 173x187 control and a 64x64 icon it is drawn at (54, 61).
        /// </summary>
        private void drawOfficeIconWithText(Graphics g)
        {
            if (_curOffice == null)
                return;
            var sSize = _curOffice.Size;
            var cSize = this.Size;
            if (sSize.IsEmpty || cSize.IsEmpty)
                return;


            var p = new Point((cSize.Width - sSize.Width) / 2,
                  (cSize.Height - sSize.Height) / 2);
    

            g.DrawImage(_curOffice,p);
        }

        #region 事件
        /// <summary>
        /// Invalidate(true) also repaints child controls so the centred layout is redrawn at the
        /// new size.
        /// </summary>
        private void UCJhzt_Resize(object sender, EventArgs e)
        {
            AdjustPostion();
            Invalidate(true);
        }


        private void UCJhzt_LocationChanged(object sender, EventArgs e)
        {
         

        }

        private void AdjustPostion()
        {

        }
        #endregion
    }
}
