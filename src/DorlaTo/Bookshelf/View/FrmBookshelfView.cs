/*
 * Hosts a lesson-center control inside a platform view and sends book actions to other modules
 * through the main view service. The constructor does not build the control. Instead, the Load
 * handler asks the product project to invoke "AddView", and the AddView methods create the
 * UCLessonCenter and keep it in _iUCLessonCenter, which SetParams later needs for navigation.
 * ReadBook, ShowBookShopHost and UpdateBook each resolve IMainViewService from the Unity container
 * and switch modules by passing a URI string to PerformClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Core.App;
using DorlaTo.Book.CustomControl;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Controls;
using Unity;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Common.Global;

namespace DorlaTo.Bookshelf.View
{
    /// <summary>
    /// 电子课本的视图，放在教学平台中用的
    /// </summary>
    public class FrmBookshelfView : FrmViewBase
    {
        /// <summary>
        /// Set only by the AddView methods and cleared on Disposed, so it is null until Load has
        /// created the lesson center.
        /// </summary>
        private IUCLessonCenter _iUCLessonCenter { get; set; }

        private System.ComponentModel.IContainer components = null;

        #region 构造方法，销毁控件占用的资源
        public FrmBookshelfView()
        {
            InitializeComponent();

            StopLayout();

            RecordRegister();

            this.Disposed += FrmBookshelfView_Disposed;
            this.Load += FrmBookshelfView_Load;

            BeginLayout();
        }

        /// <summary>
        /// Nothing in this class calls the AddView methods directly, so their names must stay in
        /// step with the "AddView" string passed to InvokeProductMethod here.
        /// </summary>
        void FrmBookshelfView_Load(object sender, EventArgs e)
        {
            StopLayout();

            GlobalVariant.Instance.ProductProject.InvokeProductMethod(this, "AddView");

            BeginLayout();
        }

        private void AddView()
        {
            UCLessonCenter ucLessonCenter = new UCLessonCenter();
            _iUCLessonCenter = ucLessonCenter;
            ucLessonCenter.Location = new Point(4, 4);
            // Insets the control by 4 pixels on each side: for an 810x360 form it is 802x352 at
            // (4,4), and anchoring all four sides keeps that margin when the form resizes.
            ucLessonCenter.Size = new Size(this.Width - 8, this.Height - 8);
            ucLessonCenter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(ucLessonCenter);
        }

        private void AddView_teacher()
        {
            UCLessonCenter ucLessonCenter = new UCLessonCenter();
            _iUCLessonCenter = ucLessonCenter;
            ucLessonCenter.Location = new Point(0,0);
            // Unlike AddView, this variant fills the whole form with no margin, and the
            // resPlatform and zjplatform variants reuse it.
            ucLessonCenter.Size = new Size(this.Width, this.Height);
            ucLessonCenter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(ucLessonCenter);
        }

        private void AddView_resPlatform()
        {
            this.AddView_teacher();
        }

        private void AddView_zjplatform()
        {
            this.AddView_teacher();
        }

        private void FrmBookshelfView_Disposed(object sender, EventArgs e)
        {
            _iUCLessonCenter = null;
        }
        #endregion

        public override void SetParams(object param)
        {
            // Event arguments and null are ignored; any other value is converted to a string and
            // passed to the lesson center's Navgat.
            if (param is EventArgs || param == null)
            {
                return;
            }

            // Requires AddView to have run: before Load, or after Disposed clears the field,
            // _iUCLessonCenter is null here.
            _iUCLessonCenter.Navgat(param.ToString());
        }

        public void ShowBookShopHost()
        {
            string uriString = @"moduleShop";
            IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

            mainViewService.PerformClick(uriString);
        }

        /// <summary>
        /// Static, so it can be called without a view instance; any exception, including those from
        /// the commodity service, ends in an error dialog instead of propagating.
        /// </summary>
        public static void ReadBook(BookModel book)
        {
            try
            {
                #region 先判断是不是音视频资源，并且关联的课本是不是还存在
                if (book is MultimediaBookModel)
                {
                    var multi_book = book as MultimediaBookModel;
                    // A multimedia resource is opened only while its Father book still has the
                    // state 存在; otherwise an error dialog is shown and nothing is opened.
                    var father_book = multi_book.Father as BookModel;
                    //关联课本的状态不是存在的
                    if (father_book.BookState != BookState.存在)
                    {
                        //弹出提示消息
                        using (var dlg = new MessageBoxDlg())
                        {
                            dlg.InitialData("该资源对应的电子课本已经被删除！", string.Empty, MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                            dlg.ShowDialog();
                        }

                        return;
                    }
                }
                #endregion

                //如果不能打开书，提示错误
                if (!CommityService.Instance.CanOpenCommity(book))
                {
                    using (var dlg = new MessageBoxDlg())
                    {
                        dlg.InitialData("该文件无法打开，请稍后再试！", string.Empty, MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                        dlg.ShowDialog();
                    }

                    return;
                }
                //打开书
                CommityService.Instance.OpenCommity(book);

                //需要显示阅读器
                if (CommityService.Instance.ShouldShow(book))
                {
                    var uriString = "moduleReader";
                    IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

                    mainViewService.PerformClick(uriString);
                }
            }
            catch (Exception e)
            {
                using (var dlg = new MessageBoxDlg())
                {
                    dlg.InitialData(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    dlg.ShowDialog();
                }
            }
        }

        public void UpdateBook(BookModel book)
        {
            // Appends the commodity's platform_id as the query, so a platform_id of 42 gives
            // "moduleShop?42".
            var uriString = "moduleShop" + "?" + book.commidity.platform_id;
            IMainViewService mainViewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();

            mainViewService.PerformClick(uriString);
        }

        private void RecordRegister()
        {
            // Registers this form with ButtonExtension.FormLifeRecord under the name
            // "FrmBookshelf".
            ButtonExtension.FormLifeRecord(this, "FrmBookshelf");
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
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(1059, 2);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Size = new System.Drawing.Size(810, 23);
            // 
            // FrmBookshelfView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(810, 360);
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.Name = "FrmBookshelfView";
            this.Text = "教学资源";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
