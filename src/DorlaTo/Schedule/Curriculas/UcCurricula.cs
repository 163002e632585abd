/*
 * Shows and edits a weekly timetable grid with one row per class period, holding a section number,
 * a time and a course name for each day from Monday to Sunday. On Load it asks the curricula
 * service to load and query the timetable, then fills the grid, or writes default rows when
 * nothing comes back. The toolbar appends or removes the last row. Save turns every grid row back
 * into a Course and hands the list to the service before closing the host form with OK, and import
 * reloads the grid the same way Load does. The grid's columns are built in code and looked up by
 * name everywhere, so initcolumn, InitData and SaveCurricula must agree on those names.
 */
using System.Windows.Forms;
namespace DorlaTo.Schedule.Curriculas
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using log4net;

    using DorlaTo.Common.Controls;
    using DorlaTo.Common.Controls.CustomButton;
    using DorlaTo.Common.Extension;
    using DorlaTo.Common.Global;
    using DorlaTo.Common.Res;
    using DorlaTo.Platform.Error;
    using DorlaTo.Platform.Util;
    using DorlaTo.Schedule.ScheduleCourse;
    using DorlaTo.Schedule.UI;

    /// <summary>
    /// 课程表超市组件
    /// 一个组件做一个模块的事情 就OK了 这个组件做课程表档案的事情 就是所谓的  超市 喊隔壁的 老王 过来帮忙 做点事情
    /// </summary>
    public partial class UcCurricula : UserControl
    {
        #region 变量
        /// <summary>
        /// Set in Load from CurriculaService.GetInstance and used again by import and save, so both
        /// only work after Load has run.
        /// </summary>
        private CurriculaService _icurriculaservice = null;
        /// <summary>
        /// Supplies the term title shown above the grid and performs the import.
        /// </summary>
        private ScheduleCourseService _scheduleservice = null;  
        /// <summary>
        /// The list last returned by QueryCurricula, read only by InitData; edits in the grid are
        /// never written back here, because SaveCurricula reads the grid itself.
        /// </summary>
        private List<Course> _cuDatas; 
        /// <summary>
        /// Save sets it to true and a successful import sets it to false; nothing in this class
        /// reads it, so it is exposed through NeedDel for the host.
        /// </summary>
        private bool _NeedDel = false;
        private ILog _logger = LogManager.GetLogger("MODULESCHEDULE");
        #endregion

        #region 属性
        public bool NeedDel
        {
            get
            {
                return _NeedDel;
            }

            set
            {
                _NeedDel = value;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Initializes a new instance of the <see cref="UcCurricula"/> class.
        /// </summary>
        public UcCurricula()
        {
            // InitializeComponent must come first because it creates dgvCurricula, and initcolumn
            // must run before any row exists because every row access goes through the column
            // names. Data is not loaded until the Load event.
            this.InitializeComponent();   // 初始化组件窗口
            this.initcolumn();
            this.AddEventListner();  // 注册事件
            // DataGridView's DoubleBuffered property is protected, so it is set by reflection on
            // the grid, which this control's custom header painting redraws.
            this.SetDoubleBuffered(dgvCurricula, true);
        }

        #endregion 构造函数

        // < summary>
        /// 注册窗口中需要从新改写的事件
        /// </summary>
        private void AddEventListner()
        {
            // These handlers are attached here rather than by the designer; each one added must be
            // removed again in UnRegisterEvents.
            this.dgvCurricula.CellFormatting += this.dgvCurricula_CellFormatting;
            this.dgvCurricula.Paint += this.dgvCurricula_Paint;
            this.dgvCurricula.CellPainting += this.dgvCurricula_CellPainting;
            Load += this.UcCurricula_Load;   // 窗体加载
            this.Disposed += this.UcCurricula_Disposed;  // 窗体释放的时候
        }

        // < summary>
        /// 反注册手动注册或者从新注册的事件
        /// </summary>
        private void UnRegisterEvents()
        {
            // Removes the same five handlers AddEventListner attached; it runs from the Disposed
            // handler, so it also detaches that handler itself.
            this.dgvCurricula.CellFormatting -= this.dgvCurricula_CellFormatting;
            this.dgvCurricula.Paint -= this.dgvCurricula_Paint;
            this.dgvCurricula.CellPainting -= this.dgvCurricula_CellPainting;
            Load -= this.UcCurricula_Load;   // 窗体加载
            this.Disposed -= this.UcCurricula_Disposed;
        }

        /// <summary>
        /// HEADER 
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellPaintingEventArgs"/> instance containing the event data.</param>
        private void dgvCurricula_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells have RowIndex -1; body cells return with Handled still false and
            // are painted by the grid as usual.
            if (e.RowIndex == -1)  // 当是改列头的时候 自己重绘 
            {
                // With the designer's ColumnHeadersHeight of 30 this is 29, the last pixel row
                // inside the header, where the bottom border goes.
                int rowheader = dgvCurricula.ColumnHeadersHeight - 1;
                Pen p = new Pen(dgvCurricula.GridColor);
                Point start = new Point(e.CellBounds.X, e.CellBounds.Y);
                Point end = new Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                // The background and text are painted first so the border lines drawn next stay on
                // top of them.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                // The designer sets the header border style to None, so these grid-coloured lines
                // supply the header borders.
                e.Graphics.DrawLine(p, start, end);
                start = new Point(e.CellBounds.X, e.CellBounds.Y + rowheader);
                end = new Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y + rowheader);
                e.Graphics.DrawLine(p, start, end);          
                if (e.ColumnIndex == 0)
                {
                    start = new Point(e.CellBounds.X, e.CellBounds.Y);
                    end = new Point(e.CellBounds.X, rowheader);
                    e.Graphics.DrawLine(p, start, end);
                }
                else
                {
                    // Columns after the first draw their left border at X-1, on the last pixel of
                    // the previous header, so two neighbouring headers share a single line.
                    start = new Point(e.CellBounds.X - 1, e.CellBounds.Y);
                    end = new Point(e.CellBounds.X - 1, rowheader);
                    e.Graphics.DrawLine(p, start, end);

                    // Only the last column closes its right side; for a column at X = 500 that is
                    // 102 wide, the line runs at x = 601.
                    if (e.ColumnIndex == this.dgvCurricula.Columns.Count - 1)
                    {
                        start = new Point(e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y);
                        end = new Point(e.CellBounds.X + e.CellBounds.Width - 1, rowheader);
                        e.Graphics.DrawLine(p, start, end);
                    }
                }               
                // Tells the grid the header is fully painted, so its default header painting does
                // not run for this cell.
                e.Handled = true;
            }
        }

        private void SetDoubleBuffered(DataGridView dgv, bool b)
        {
            // GetProperty with NonPublic and Instance finds the protected DoubleBuffered inherited
            // from Control. If it found nothing, p would be null and SetValue would throw a
            // NullReferenceException.
            Type t = dgv.GetType();
            PropertyInfo p = t.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            p.SetValue(dgv, b, null);
        }

        /// <summary>
        /// Turns on double buffering for this user control itself, through control styles and its
        /// own DoubleBuffered property; the constructor uses SetDoubleBuffered for the grid instead
        /// of this method.
        /// </summary>
        private void EnableDoubleBuffering()
        {
            // 设置窗口风格, 双缓冲 3种方式都可以设置
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // 更新样式
            this.UpdateStyles();

            // 或者 直接设置 this.DoubleBuffered
            this.DoubleBuffered = true; // this 为 Winform 窗口实例对象
        }

        /// <summary>
        /// Handles the Disposed event of the UcCurricula control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UcCurricula_Disposed(object sender, EventArgs e)
        {
            // Clears the button images, detaches the handlers and drops the references to the data
            // list and to the services; the services come from GetInstance and are not disposed
            // here.
            this.DisposeImage();
            this.UnRegisterEvents();
            _icurriculaservice = null;
            _cuDatas = null;
            _scheduleservice = null;
        }
 
        /// <summary>
        /// Every key goes straight to the base class, so this control handles no shortcut keys of
        /// its own.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);          
        }

        /// <summary>
        /// 每次加载都更新服务的信息  主要是对一些界面进行初始化 还有就是服务的信息 销毁的服务信息
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UcCurricula_Load(object sender, EventArgs e)
        {
            // The steps run inside TryCatchUILayer under the load error code; if one step throws,
            // the steps after it in the lambda do not run.
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    dgvCurricula.AutoGenerateColumns = false;
                    _icurriculaservice = CurriculaService.GetInstance;
                    _scheduleservice = DorlaTo.Schedule.ScheduleCourse.ScheduleCourseService.GetInstance;
                    // LoadCurricula comes before QueryCurricula; the import handler uses the same
                    // order.
                    _icurriculaservice.LoadCurricula(); // 加载服务的信息 
                    _cuDatas = _icurriculaservice.QueryCurricula();  // 然后查询数据 准备显示
                    // InitData writes cells by column name, so it depends on the columns that
                    // initcolumn built in the constructor.
                    InitData();  // 数据显示出来
                    this.initimage();
                    this.pback.BackgroundImageLayout = ImageLayout.Stretch;
                    // Replaces the placeholder term title that the designer put on the label.
                    this.labatermtitle.Text = _scheduleservice.AtermTitle();
                }, ErrorCode.ErrorCodeUILayerUCCurriculaLoad);
        }

        /// <summary>
        /// Each PictureButton gets its down, hover and normal images. The import and export buttons
        /// reuse the cancel button's images. The designer leaves all of these null, so the buttons
        /// show no image until Load has run.
        /// </summary>
        private void initimage()
        {
            this.AddRow.SetImage(t => t.DownImage, ImageResource.schedule_add_down);
            this.AddRow.SetImage(t => t.HoverImage, ImageResource.schedule_add_over);
            this.AddRow.SetImage(t => t.NormalImage, ImageResource.schedule_add_up);
            this.picdel.SetImage(t => t.DownImage, ImageResource.schedule_del_down);
            this.picdel.SetImage(t => t.HoverImage, ImageResource.schedule_del_over);
            this.picdel.SetImage(t => t.NormalImage, ImageResource.schedule_del_up);
            this.btnsave.SetImage(t => t.DownImage, ImageResource.schedule_button__window_yes_down);
            this.btnsave.SetImage(t => t.HoverImage, ImageResource.schedule_button__window_yes_over);
            this.btnsave.SetImage(t => t.NormalImage, ImageResource.schedule_button__window_yes_up);
            this.btncancle.SetImage(t => t.DownImage, ImageResource.schedule_button__window_no_down);
            this.btncancle.SetImage(t => t.HoverImage, ImageResource.schedule_button__window_no_over);
            this.btncancle.SetImage(t => t.NormalImage, ImageResource.schedule_button__window_no_up);
            this.btninport.SetImage(t => t.DownImage, ImageResource.schedule_button__window_no_down);
            this.btninport.SetImage(t => t.HoverImage, ImageResource.schedule_button__window_no_over);
            this.btninport.SetImage(t => t.NormalImage, ImageResource.schedule_button__window_no_up);
            this.btnexport.SetImage(t => t.DownImage, ImageResource.schedule_button__window_no_down);
            this.btnexport.SetImage(t => t.HoverImage, ImageResource.schedule_button__window_no_over);
            this.btnexport.SetImage(t => t.NormalImage, ImageResource.schedule_button__window_no_up);
            this.patention.SetImage(t => t.Image, ImageResource.schedule_lc_kechengbiao);
            this.pback.SetImage(t => t.BackgroundImage, ImageResource.schedule_Line_kechengbiao);
        }

        private void DisposeImage()
        {
            // Mirrors initimage one for one; any image added there should also be cleared here.
            this.AddRow.SetImage(t => t.DownImage, null);
            this.AddRow.SetImage(t => t.HoverImage, null);
            this.AddRow.SetImage(t => t.NormalImage, null);
            this.picdel.SetImage(t => t.DownImage, null);
            this.picdel.SetImage(t => t.HoverImage, null);
            this.picdel.SetImage(t => t.NormalImage, null);
            this.btnsave.SetImage(t => t.DownImage, null);
            this.btnsave.SetImage(t => t.HoverImage, null);
            this.btnsave.SetImage(t => t.NormalImage, null);
            this.btncancle.SetImage(t => t.DownImage, null);
            this.btncancle.SetImage(t => t.HoverImage, null);
            this.btncancle.SetImage(t => t.NormalImage, null);
            this.btninport.SetImage(t => t.DownImage, null);
            this.btninport.SetImage(t => t.HoverImage, null);
            this.btninport.SetImage(t => t.NormalImage, null);
            this.btnexport.SetImage(t => t.DownImage, null);
            this.btnexport.SetImage(t => t.HoverImage, null);
            this.btnexport.SetImage(t => t.NormalImage, null);
            this.patention.SetImage(t => t.Image, null);
            this.pback.SetImage(t => t.BackgroundImage, null);
        }
        /// <summary>
        /// Handles the Paint event of the pnltitle control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void pnltitle_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(new SolidBrush(Color.Red), 2f);
            e.Graphics.DrawLine(p, new Point(e.ClipRectangle.X + 30, e.ClipRectangle.Y + e.ClipRectangle.Height-2), new Point(e.ClipRectangle.X + e.ClipRectangle.Width - 50, e.ClipRectangle.Y + e.ClipRectangle.Height - 2));
        }  
        /// <summary>
        /// Handles the Paint event of the dgvCurricula control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void dgvCurricula_Paint(object sender, PaintEventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
            {
            }, ErrorCode.ErrorCodeUILayerUCCurruculaPaint);
        }  
        /// <summary>
        /// Handles the CellFormatting event of the dgvCurricula control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellFormattingEventArgs"/> instance containing the event data.</param>
        private void dgvCurricula_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    // Only column 0, the section number, gets a special style; the other columns
                    // keep the designer's DefaultCellStyle.
                    switch (e.ColumnIndex)
                    {
                        case 0:
                            this.SetFirstColumnCellStyle(e.CellStyle, e.ColumnIndex, e.RowIndex, e.Value);
                            break;
                    }
                }, ErrorCode.ErrorCodeUILayerUCCurruculaCellFormatting);
        }
 
        /// <summary>
        /// 设置课程 星期  这个列的样式 风格 颜色 等等
        /// </summary>
        /// <param name="cellstyle">The cellstyle.</param>
        /// <param name="column">单元格的列索引值</param>
        /// <param name="rows">单元格的行索引值</param>
        /// <param name="evalue">单元格的Value</param>
        private void SetFirstColumnCellStyle(DataGridViewCellStyle cellstyle, int column, int rows, object evalue)
        {
            // The style depends on neither the row nor the value: every section cell is centred
            // and takes the header background, so the number column looks like part of the header.
            cellstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellstyle.BackColor = dgvCurricula.ColumnHeadersDefaultCellStyle.BackColor;
        }  
      
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            int row = 0;
            // Clearing first makes a reload after an import replace the old rows instead of adding
            // to them.
            dgvCurricula.Rows.Clear();
            // Null and an empty list are treated the same and fall back to the default rows.
            if (_cuDatas == null || _cuDatas.Count == 0)  // 当没有数据的时候 进行初始化
            {
               this.InitFirstData();
                return;
            }
            foreach (Course cu in _cuDatas)
            {
                // AllowUserToAddRows is false, so the grid has no placeholder new row and
                // RowCount-1 is the row just added.
                dgvCurricula.Rows.Add();
                row = dgvCurricula.RowCount-1;
                // Cells are filled by name, so the order of these assignments doesn't have to
                // match the grid's column order, which puts Monday first and Sunday last.
                dgvCurricula.Rows[row].Cells["SectionID"].Value = cu.SectionID;
                dgvCurricula.Rows[row].Cells["DateCourse"].Value = cu.DateCourse;
                dgvCurricula.Rows[row].Cells["CourseNameSun"].Value = cu.CourseNameSun;
                dgvCurricula.Rows[row].Cells["CourseNameMon"].Value = cu.CourseNameMon;
                dgvCurricula.Rows[row].Cells["CourseNameTues"].Value = cu.CourseNameTues;
                dgvCurricula.Rows[row].Cells["CourseNameWed"].Value = cu.CourseNameWed;
                dgvCurricula.Rows[row].Cells["CourseNameThurs"].Value = cu.CourseNameThurs;
                dgvCurricula.Rows[row].Cells["CourseNameFri"].Value = cu.CourseNameFri;
                dgvCurricula.Rows[row].Cells["CourseNameSat"].Value = cu.CourseNameSat;
            }          
        }

        /// <summary>
        /// 当没有的时候 进行的初始化数据
        /// </summary>
        private void InitFirstData()
        {
            // Builds CurriculaRowCount numbered rows, each with a default time. For i = 0 this
            // gives section 1 and "09:10-10:50", and for i = 1 section 2 and "10:10-11:50"; the
            // "0#" format pads a single digit with a zero.
            for (int i = 0; i < ScheduleFiledeFine.CurriculaRowCount; i++)
            {
                dgvCurricula.Rows.Add();
                // RowCount is read after the Add, so row i gets the number i+1, which matches the
                // numbering AddRow_Click uses.
                dgvCurricula.Rows[i].Cells["SectionID"].Value = dgvCurricula.RowCount;
                // 这边进行预处理 
                dgvCurricula.Rows[i].Cells["DateCourse"].Value = string.Format("{0}:10-{1}:50", (9 + i).ToString("0#"), (10 + i).ToString("0#"));
            }
        }

        /// <summary>
        /// 初始化课程表的列 
        /// </summary>
        private void initcolumn()
        {
            // Builds all the grid's columns in this order: SectionID, DateCourse, Monday to
            // Saturday, then Sunday, at indices 0 to 8. The names are the keys used by InitData,
            // SaveCurricula and AddRow, and labbookref_Click relies on the indices.
            DataGridViewTextBoxColumn dbgSectionid = new DataGridViewTextBoxColumn();
            dbgSectionid.HeaderText = "课节";
            dbgSectionid.Name = "SectionID";
            dbgSectionid.DataPropertyName = "SectionID";
            dbgSectionid.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgSectionid.Width = 81;
            dbgSectionid.ReadOnly = true;
            dgvCurricula.Columns.Add(dbgSectionid);

            // The time column uses DataGirdViewUcInputColumn, while the day columns use
            // DataGirdViewComBoxAndTextColumn; how their cells are edited is set by those column
            // classes.
            DataGirdViewUcInputColumn dbgDateCurr = new DataGirdViewUcInputColumn();  // 日期这列要用一个特殊的控件  用来博学科进行多选
            dbgDateCurr.HeaderText = "时间";
            dbgDateCurr.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgDateCurr.Name = "DateCourse";
            dbgDateCurr.DataPropertyName = "DateCourse";
            dbgDateCurr.Width = 121;
            dgvCurricula.Columns.Add(dbgDateCurr);

            // Every day column is 102 wide and not sortable. Without sorting the rows stay in
            // section order, which the delete and add buttons rely on because they always work on
            // the last row.
            DataGirdViewComBoxAndTextColumn dbgMonDataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgMonDataGirdViewCbxColumn.HeaderText = "星期一";
            dbgMonDataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgMonDataGirdViewCbxColumn.DataPropertyName = "CourseNameMon";
            dbgMonDataGirdViewCbxColumn.Name = "CourseNameMon";
            dbgMonDataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgMonDataGirdViewCbxColumn);

            DataGirdViewComBoxAndTextColumn dbgTuesDataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgTuesDataGirdViewCbxColumn.HeaderText = "星期二";
            dbgTuesDataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgTuesDataGirdViewCbxColumn.DataPropertyName = "CourseNameTues";
            dbgTuesDataGirdViewCbxColumn.Name = "CourseNameTues";
            dbgTuesDataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgTuesDataGirdViewCbxColumn);

            DataGirdViewComBoxAndTextColumn dbgWedDateGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgWedDateGirdViewCbxColumn.HeaderText = "星期三";
            dbgWedDateGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgWedDateGirdViewCbxColumn.DataPropertyName = "CourseNameWed";
            dbgWedDateGirdViewCbxColumn.Name = "CourseNameWed";
            dbgWedDateGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgWedDateGirdViewCbxColumn);

            DataGirdViewComBoxAndTextColumn dbgThursdataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgThursdataGirdViewCbxColumn.HeaderText = "星期四";
            dbgThursdataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgThursdataGirdViewCbxColumn.DataPropertyName = "CourseNameThurs";
            dbgThursdataGirdViewCbxColumn.Name = "CourseNameThurs";
            dbgThursdataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgThursdataGirdViewCbxColumn);

            DataGirdViewComBoxAndTextColumn dbgFridataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgFridataGirdViewCbxColumn.HeaderText = "星期五";
            dbgFridataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgFridataGirdViewCbxColumn.DataPropertyName = "CourseNameFri";
            dbgFridataGirdViewCbxColumn.Name = "CourseNameFri";
            dbgFridataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgFridataGirdViewCbxColumn);

            DataGirdViewComBoxAndTextColumn dbgSatdataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgSatdataGirdViewCbxColumn.HeaderText = "星期六";
            dbgSatdataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgSatdataGirdViewCbxColumn.DataPropertyName = "CourseNameSat";
            dbgSatdataGirdViewCbxColumn.Name = "CourseNameSat";
            dbgSatdataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgSatdataGirdViewCbxColumn);

            // Sunday is added last and so sits at index 8, even though Course and SaveCurricula
            // list it first.
            DataGirdViewComBoxAndTextColumn dbgSundataGirdViewCbxColumn = new DataGirdViewComBoxAndTextColumn();
            dbgSundataGirdViewCbxColumn.HeaderText = "星期日";
            dbgSundataGirdViewCbxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dbgSundataGirdViewCbxColumn.DataPropertyName = "CourseNameSun";
            dbgSundataGirdViewCbxColumn.Name = "CourseNameSun";
            dbgSundataGirdViewCbxColumn.Width = 102;
            dgvCurricula.Columns.Add(dbgSundataGirdViewCbxColumn);
        }

        private void picdel_Click(object sender, EventArgs e)
        {
            #region 页面处理
            // With no rows there is nothing to delete, so no confirmation is shown.
            if (dgvCurricula.RowCount == 0)  // 最少一条数据的  不能说 0条数据
            {
                return;
            }
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                dlg.InitialData("确认删除最后的课节的内容吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Question);
                DialogResult dr = dlg.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Only the last row is removed, so the remaining section numbers stay 1 to
                    // n-1. With 8 rows, deleting leaves 7, and the next add creates row 8 again.
                    dgvCurricula.Rows.RemoveAt(dgvCurricula.RowCount - 1);
                }
            }
            #endregion
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // The new row is numbered by the count after the add; with 8 rows the ninth gets 9,
            // stored as an int until the save converts it.
            dgvCurricula.Rows.Add();
            dgvCurricula.Rows[dgvCurricula.RowCount-1].Cells["SectionID"].Value = dgvCurricula.RowCount;
        }

        #region 方法
        /// <summary>
        /// 将空引用对象转换行空串。
        /// </summary>
        /// <param name="obj">根据数据库相关进行，相符则返回对应串，不符则使用ToString()方法。</param>
        /// <returns>对象。</returns>
        private string EmptyToString(object obj)
        {
            // Null becomes an empty string, so cells the user never filled are saved as "" rather
            // than null.
            if (obj == null)
            {
                return string.Empty;
            }

            return obj.ToString();
        }

        [System.ComponentModel.Description("课程表组件提供保存对象方法")]

        /// <summary>
        /// 当按钮保存课程表的时候
        /// </summary>
        public void SaveCurricula()
        {
            // Reads the grid rather than _cuDatas, so unsaved edits and any added or removed rows
            // are included, with one Course per row in grid order.
            ExcepionHandler.TryCatchUILayer(() =>
                {
 
                    Course cu = null;
                    List<Course> curslist = new List<Course>();
                    for (int i = 0; i < dgvCurricula.RowCount; i++)
                    {
                        cu = new Course();
                        // Section numbers set by AddRow or InitFirstData are ints; ToString turns
                        // them into strings, so 3 is saved as "3".
                        cu.SectionID = EmptyToString(dgvCurricula.Rows[i].Cells["SectionID"].Value);
                        cu.DateCourse = EmptyToString(dgvCurricula.Rows[i].Cells["DateCourse"].Value);
                        cu.CourseNameSun = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameSun"].Value);
                        cu.CourseNameMon = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameMon"].Value);
                        cu.CourseNameTues = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameTues"].Value);
                        cu.CourseNameWed = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameWed"].Value);
                        cu.CourseNameThurs = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameThurs"].Value);
                        cu.CourseNameFri = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameFri"].Value);
                        cu.CourseNameSat = EmptyToString(dgvCurricula.Rows[i].Cells["CourseNameSat"].Value);
                        curslist.Add(cu);
                    }
                    // _icurriculaservice is assigned in Load, so this call depends on Load having
                    // run.
                    _icurriculaservice.SaveCurricula(curslist);
                }, ErrorCode.ErrorCodeUILayerUCCurruculaSaveData);      
        }
        #endregion End 方法

        #region control event

        private void button1_Click(object sender, EventArgs e)
        {            
            // The flag is set before the save so that it is already true whichever way the save
            // ends.
            this._NeedDel = true;
            this.SaveCurricula();
            // Setting DialogResult on a modal host form closes it; this needs the control to be
            // inside a form, since ParentForm is dereferenced without a check.
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        private void btninport_Click(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    // The schedule service runs the import for the current user, and the
                    // DialogResult it returns decides whether anything on screen changes.
                    DialogResult dr = this._scheduleservice.ImpCUrricula(GlobalVariant.Instance.User.id);   // 进行课程表的导入
                    if (dr == DialogResult.OK)   // 导入成功的 话 当完全覆盖原来的一切
                    {
                        this._NeedDel = false;  // 当导入成功的时候  日志另外一边不应该删除的
                        // The same load, query and display sequence as Load; InitData clears the
                        // old rows, so the grid shows only the imported timetable.
                        _icurriculaservice.LoadCurricula();   // 加载
                        _cuDatas = _icurriculaservice.QueryCurricula();  // 然后查询数据 准备显示
                        InitData();  // 数据显示出来
                        // Passing OK on to the host closes it like a save, but with NeedDel left
                        // false.
                        this.ParentForm.DialogResult = dr;
                    }
                }, ErrorCode.ErrorCodeUILayerUCCurruculaInPortData);
         
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            ExcepionHandler.TryCatchUILayer(() =>
                {
                    // The export dialog is modal and doesn't touch the grid or the services held
                    // here.
                    FrmExportCurricula frmexport = new FrmExportCurricula();
                    frmexport.ShowDialog();
                }, ErrorCode.ErrorCodeUILayerUCCurruculaExportData);
        }

        private void btncancle_Click(object sender, EventArgs e)
        {
            // Closes a modal host without saving; NeedDel keeps whatever value it already had.
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        private void labbookref_Click(object sender, EventArgs e)
        {
            // With no current cell the index is -1, which falls through to the message below.
            int colindex = dgvCurricula.CurrentCell == null ? -1 : dgvCurricula.CurrentCell.ColumnIndex;
            // Indices 2 to 7 are the Monday to Saturday columns as initcolumn adds them; the
            // section, time and Sunday (index 8) columns all show the message.
            if (colindex > 1 && colindex < 8)
            {
                // EditedFormattedValue includes text still being typed in the cell; an empty cell
                // returns with no message.
                if (dgvCurricula.CurrentCell.EditedFormattedValue == null || string.IsNullOrEmpty(dgvCurricula.CurrentCell.EditedFormattedValue.ToString()))
                {
                    return;
                }
                string coursename = dgvCurricula.CurrentCell.EditedFormattedValue.ToString();
                // The cell text is handed to FrmSubjectBookRef as the course name, and the form is
                // shown modally.
                FrmSubjectBookRef ff = new FrmSubjectBookRef(coursename);
                ff.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选择学科！");
            }
            
        }

        private void labbookref_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor while the pointer is over the label, and the default cursor once it
            // leaves, mark the label as clickable.
            labbookref.Cursor = Cursors.Hand;
        }

        private void labbookref_MouseLeave(object sender, EventArgs e)
        {
            labbookref.Cursor = Cursors.Default;
        }

        #endregion
    }
}
