/*
 * Fills a scrolling flow panel with a bold header row and then one row per textbook from the
 * commodity service, and keeps a running total of row heights so a host can size the list. Each
 * book row's open event goes to item_EventOpenBook. That handler checks whether the book can be
 * opened, opens it, records a user action, closes the parent form and then shows the
 * recommended-book view. _openbook is raised only while that handler runs, so IsOpened is true
 * only while a book is being opened. Failures while loading rows or opening a book are logged as
 * warnings and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService;
using DorlaTo.Model.SystemModel;
using DorlaTo.Common.SystemUtil;
using DorlaTo.Common.Utility;
using DorlaTo.Common.Controls;
using DorlaTo.UI.cs.bookself.control;
using DorlaTo.Model.PageResult;
using DorlaTo.ICore.DataAccess;
using DorlaTo.ICore.Module;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.UI;

namespace DorlaTo.Bookshelf.View
{
    public partial class DorlaToList : UserControl
    {
     
        /// <summary>
        /// 日志
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger(Define.GlobalDefine.Module_Shelf);

        /// <summary>
        /// Running sum of the heights of the rows added by GetMemoryBookData. NewHeight adds 50 to
        /// it, so a sum of 100 reports 150.
        /// </summary>
        private int height = 0;

        private bool _openbook = false;

        public DorlaToList()
        {
            InitializeComponent();
        }

        //获取这个控件需要的总高度
        public int NewHeight { get { return height+50; } }
        //是否正在打开书籍
        public bool IsOpened { get { return _openbook; } }
        /// <summary>
        /// 获取内存中的教材的数据
        /// </summary>
        public void GetMemoryBookData()
        {
            // Clearing first makes each call rebuild the rows from the service's current lists. An
            // exception from the service or from creating a row stops the build at that point,
            // keeps the rows added so far, and is only logged.
            try
            {
                //先销毁
                fp.Controls.Clear();
                //数据
                ICommityService commityService = ModelService.Service.CommityService.Instance;
                //所有的绑定在本地采购端的教材数据
                List<TeachMatlModel> listall = commityService.TeachMatlModelList;
                //其它素材
                List<TeachAssModel> ReallistTeachAssModel = commityService.TeachAssModelList.Where(t => t.commidity.content_type != 904).ToList();
                //列表滚动条宽度---考虑滚动条宽度
                int lwd = 0;
                // Rows take the panel width, less the system scroll bar width when the bar is
                // showing. For example, a 399-pixel panel with a 17-pixel bar gives rows 382
                // pixels wide. The Left, Right and Top anchor then keeps the rows stretched when
                // the panel is resized.
                if (fp.VerticalScroll.Visible)
                {
                    lwd = fp.Width - SystemInformation.VerticalScrollBarWidth;
                }
                else
                {
                    lwd = fp.Width;
                }
                UcCourseItem item = new UcCourseItem();
                item.Title = "电子教材";
                item.Width = lwd;
                item.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                item.TitleBold = true;
                item.ShownLine = false;
                item.Margin = new Padding(0);
                fp.Controls.Add(item);
                height += item.Height;
                listall.ForEach(m =>
                {
                    // Entries whose name equals this fixed string get no row. Every other textbook
                    // becomes a row titled name·publisher, carries its model in Tag, and adds its
                    // height to the running total.
                    if(m.commidity.com_name != "导入书籍")
                    {
                        UcCourseItemEx uii = new UcCourseItemEx(m.commidity.com_name+"·"+m.commidity.publisher);
                        uii.Title = m.commidity.com_name + "·" + m.commidity.publisher;
                        uii.Width = lwd;
                        uii.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                        uii.TitleBold = false;
                        uii.ShownLine = true;
                        uii.Tag = m;
                        uii.EventOpenBook += new Action<BookModel>(item_EventOpenBook);
                        uii.Margin = new Padding(0);
                        fp.Controls.Add(uii);
                        height += uii.Height;
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Warn("获得数据失败:", ex);
            }
        }
        //点击了书籍
        void item_EventOpenBook(BookModel obj)
        {
            // Set before opening and cleared in finally, so IsOpened is true only while this
            // handler runs, whether the open succeeds or throws.
            _openbook = true;
            try
            {
                OpenBook(obj);

                // OpenBook returns normally when the book cannot be opened, so in that case the
                // parent form is still closed and the recommended-book view is still shown. An
                // exception from any step skips the remaining steps and is logged.
                this.ParentForm.Close();
                FacadeExtension.UILayer(MyApp.Facade).ReaderUI.IRecBookSvr.ShowRecBook();
            }
            catch (Exception ex)
            {
                _logger.Warn("打开书籍失败:", ex);
            }
            finally
            {
                _openbook = false;
            }
        }
        /// <summary>
        /// 打开指定的书籍
        /// </summary>
        /// <param name="SelectedBookModel"></param>
        private void OpenBook(BookModel SelectedBookModel)
        {
            // When the book cannot be opened, a warning is shown, the book is not opened and no
            // user action is recorded.
            if (!ModelService.Service.CommityService.Instance.CanOpenCommity(SelectedBookModel))
            {
                using (var f = new MessageBoxDlg())
                {
                    f.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.WARNING_S);
                    f.ShowDialog();
                }
                return;
            }

            // The book is opened first. The user action is recorded only after OpenCommity
            // returns, under the key shelf_refbeike, with the current time and the book's platform
            // id, name, publisher and grade level.
            ModelService.Service.CommityService.Instance.OpenCommity(SelectedBookModel);
            //记录用户行为，打开本地教材
            FacadeExtension.BusLayer(MyApp.Facade).UserAction.AddUserAction(
                "shelf_refbeike",
                DateTime.Now,
                "ClickTime",
                new ValueKeyPair("platform_id", SelectedBookModel.commidity.platform_id),
                new ValueKeyPair("com_name", SelectedBookModel.commidity.com_name),
                new ValueKeyPair("publisher", SelectedBookModel.commidity.publisher),
                new ValueKeyPair("grade_level", SelectedBookModel.commidity.grade_level));
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The extended style bit is added only at run time, so the designer surface
                // renders without it.
                if (!this.DesignMode) cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
