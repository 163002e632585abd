/*
 * Lists the in-memory textbooks as clickable UcCourseItem rows under a bold heading and opens the
 * book the user clicks. GetMemoryBookData clears the panel, reads the lists from
 * CommityService.Instance and adds one row per textbook. Each row's height is added to a running
 * total that NewHeight reads. Clicking a row opens the book, closes the parent form and calls
 * ShowRecBook on the reader UI. IsOpened reports true meanwhile, so a hosting form's deactivation
 * handler can tell that an open is in progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using log4net;
using DorlaTo.Common.Controls;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;

namespace DorlaTo.Bookshelf.View
{
    public partial class DorlaToList : UserControl
    {
        ILog _logger = LogManager.GetLogger("moduleShelf");
        private int height = 0;
        /// <summary>
        /// 实体高度
        /// </summary>
        public int NewHeight
        {
            get
            {
                return height + 50;
            }
        }
        private bool _openbook = false;

        public DorlaToList()
        {
            InitializeComponent();
        }

        public bool IsOpened
        {
            get { return _openbook; }
        }

        #region 获取内存书籍数据（教材数据，教辅数据）
        /// <summary>
        /// 获得内存书籍数据
        /// </summary>
        public void GetMemoryBookData()
        {
            try
            {
                fp.Controls.Clear();
                ICommityService instance = CommityService.Instance;
                //教材数据
                List<TeachMatlModel> objTeachMatlModelList = instance.TeachMatlModelList;
                //教辅数据
                List<TeachAssModel> objTeachAssModelList = instance.TeachAssModelList;
                // Assistant items whose content_type is 904 are excluded; items with a null
                // content_type are kept.
                objTeachAssModelList = objTeachAssModelList.Where(t => t.commidity.content_type != 904 || t.commidity.content_type == null).ToList();

                // When the vertical scrollbar is visible, rows are narrowed by its width so they
                // do not sit under it.
                int iwd = 0;
                if (fp.VerticalScroll.Visible)
                    iwd = fp.Width - SystemInformation.VerticalScrollBarWidth;
                else
                    iwd = fp.Width;
                UcCourseItem item = new UcCourseItem();
                item.Title = "电子教材";
                item.Width = iwd;
                item.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
                item.TitleBold = true;
                item.ShownLine = false;
                item.Margin = new Padding(0);
                fp.Controls.Add(item);
                height += item.Height;
                objTeachMatlModelList.ForEach(m =>
                {
                    // A textbook whose name is exactly "导入书籍" gets no row.
                    if (m.commidity.com_name == "导入书籍") return;
                    item = new UcCourseItem();
                    item.Title = string.Format("{0}·{1}", m.commidity.com_name, m.commidity.publisher);
                    item.Width = iwd;
                    item.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
                    item.TitleBold = false;
                    item.ShownLine = true;
                    // Tag keeps the model on the row, and EventOpenBook delivers a book to
                    // item_EventOpenBook when the row is activated.
                    item.Tag = m;
                    item.EventOpenBook += item_EventOpenBook;
                    item.Margin = new Padding(0);
                    fp.Controls.Add(item);
                    height += item.Height;
                });

            }
            catch (Exception ex)
            {
                // Any failure while loading is logged as a warning, and rows added before the
                // failure remain in the panel.
                _logger.Warn("获得数据失败:", ex);
            }
        }
        #endregion

        private void item_EventOpenBook(BookModel obj)
        {
            // The flag stays true through the open and the form close. The finally block resets it
            // even if opening throws.
            _openbook = true;
            try
            {
                //打开本地书籍
                OpenBook(obj);
                // The parent form closes once OpenBook returns, including when OpenBook only
                // showed the cannot-open message.
                this.ParentForm.Close();
                MyApp.Facade.UILayer().ReaderUI.IRecBookSvr.ShowRecBook();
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

        private void OpenBook(BookModel SelectedBookModel)
        {
            // Opens the book and records the user action only when the book can be opened.
            // Otherwise a modal message is shown and then disposed.
            if (!CommityService.Instance.CanOpenCommity(SelectedBookModel))
            {
                using (MessageBoxDlg msg = new MessageBoxDlg())
                {
                    msg.InitialData("该文件无法打开，请稍后再试！", "", MessageBoxButtons.OK, MessageBoxDlgIcon.None);
                    msg.ShowDialog();
                }
            }
            else
            {
                CommityService.Instance.OpenCommity(SelectedBookModel);
                var model = SelectedBookModel.commidity;
                // The action is recorded with the current time and the book's platform id, name,
                // publisher and grade level.
                MyApp.Facade.BusLayer().UserAction.AddUserAction("shelf_refbeike", DateTime.Now, "ClickTime", new ValueKeyPair[]{
                new ValueKeyPair("platform_id",model.platform_id),
                new ValueKeyPair("com_name",model.com_name),
                new ValueKeyPair("publisher",model.publisher),
                new ValueKeyPair("grade_level", model.grade_level)});
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // The extra extended style bit is added only at run time, never in the designer.
                if (!this.DesignMode) cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
