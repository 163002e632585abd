using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.FileHelper;
using DorlaTo.Homework.Common;

namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// FrmViewAnswerProduce
    /// </summary>
    public partial class FrmViewAnswerProduce : FrmBaseMinMaxClose
    {
        #region Fields
        /// <summary>
        /// The _endFlag
        /// </summary>
        private string _endFlag = "anwser.dat";
        /// <summary>
        /// The _basePath
        /// </summary>
        private string _basePath = "";
        /// <summary>
        /// The _userpath
        /// </summary>
        private string _userpath = "";
        /// <summary>
        /// The _produce file
        /// </summary>
        private string _produceFile = "";
        /// <summary>
        /// The _error
        /// </summary>
        private string _error = "";
        /// <summary>
        /// The _loadingpage
        /// </summary>
        private OpenBookDlg _loadingpage;

        /// <summary>
        /// The normal size
        /// </summary>
        private Size _normalSize = Size.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// 初始化 <see cref="T:DorlaTo.Homework.NewHomeWork.FrmViewAnswerProduce" /> 类的新实例。
        /// </summary>
        public FrmViewAnswerProduce()
        {
            InitializeComponent();
            SetFontForControl();
            this.WindowState = FormWindowState.Maximized;
            AddEvent();
        }

        private void SetFontForControl()
        {
            pnlerror.Font = FontHelper.Instance.SongTiFont(18, FontStyle.Regular);
        }

        /// <summary>
        /// 初始化 <see cref="T:DorlaTo.Homework.NewHomeWork.FrmViewAnswerProduce" /> 类的新实例。
        /// </summary>
        /// <param name="homeworkpath">The homeworkpath.</param>
        /// <param name="answerproduce">The answerproduce.</param>
        /// <param name="userid">The userid.</param>
        /// <param name="topicId">The topic identifier.</param>
        public FrmViewAnswerProduce(string homeworkpath, string answerproduce, string userid, string topicId)
            : this()
        {
            // For example, "D:\hw", "produce", "42" and "7" give D:\hw\produce\42\7.jpg.
            this._basePath = string.Format("{0}\\{1}", homeworkpath, answerproduce);
            this._userpath = System.IO.Path.Combine(_basePath, userid);
            this._produceFile = System.IO.Path.Combine(_userpath, string.Format("{0}.jpg", topicId));
            // The lookup runs once, during construction, after the window has been set to
            // maximized.
            CheckUserProduce();
        }

        #endregion

        #region Function
        /// <summary>
        /// Loads the img.
        /// </summary>
        private void loadImg()
        {
            imageproduce.SetImage(t => t.Image, new System.Drawing.Bitmap(_produceFile));
            pictureBox1.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.Nhomework_alert);
        }

        /// <summary>
        /// Adds the event.
        /// </summary>
        private void AddEvent()
        {
            // Clears both picture boxes when the form is disposed.
            this.Disposed += (o,e) => {
                disposeImg();
                RemoveEvent();
            };     
        }


        private void disposeImg()
        {
            pictureBox1.SetImage(t => t.Image, null);
            imageproduce.SetImage(t => t.Image, null);

        }


        /// <summary>
        /// Removes the event.
        /// </summary>
        private void RemoveEvent()
        {
            this.Disposed -= (o, e) =>
            {
                disposeImg();
                RemoveEvent();
            };
        }


        private void setLocation(Control parent,Control sub)
        {
            // OnSizeChanged can fire before CheckUserProduce has created the loading dialog.
            if (sub == null) return;
            // Integer division: a 364x61 panel on an 820x520 form goes to (228, 229). A child
            // larger than the parent gets negative coordinates.
            sub.Location = new Point((parent.Width - sub.Width) / 2, (parent.Height - sub.Height) / 2);   
        }
        #endregion

        #region Event
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.SizeChanged" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the loading dialog and the message panel centred after each resize.
            setLocation(this, _loadingpage);
            setLocation(this, pnlerror);
        }
        /// <summary>
        /// 查询并加载答题过程
        /// </summary>
        public void CheckUserProduce()
        {
            // Each call adds a new loading dialog to the form.
            _loadingpage = new OpenBookDlg("正在加载答题过程");
            // A top-level form cannot be added to Controls, so this must come before the Add.
            _loadingpage.TopLevel = false;
            this.Controls.Add(_loadingpage);
            _loadingpage.Show();
            _loadingpage.BringToFront();
            setLocation(this, _loadingpage);
            // The marker file shows the download is done. Without it, only the loading dialog
            // stays on screen and no image or message appears.
            if (FileHelper.IsFileExist(System.IO.Path.Combine(_userpath, _endFlag)))
            {
                _loadingpage.Close();
                if (FileHelper.IsFileExist(_produceFile))
                {
                    // The Bitmap constructor throws if the file is not a readable image.
                    this.loadImg();
                }
                else
                {
                    labmemo.Text = "此题没有答题过程";
                    pnlerror.Visible = true;
                    setLocation(this, pnlerror);
                }
            }
        }

        #endregion
    }
}
