/*
 * Lists one day's courses for the signed-in user as rows, each with buttons that open dialogs for
 * linking books or coursewares to that course. GetDayCourse stores the day and rebuilds the list
 * from ScheduleCourseService. Each row's label ends with the linked titles that RefText looks up
 * for that course. When a link dialog closes with OK, OpenRef calls GetDayCourse again with the
 * stored day, so the rows and their titles are rebuilt. The timetable button only raises
 * EventOpenCurricula; opening the editor is up to the subscriber.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Schedule.ScheduleCourse;
using DorlaTo.Schedule.UI;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The courses of one day, each with its time and the books and coursewares linked to it;
    /// the buttons link material to a course, and "课程表" asks to open the timetable editor.
    /// </summary>
    public class UCDayCourse : UserControl
    {
        private readonly Label lblDate;
        private readonly Button btnCurricula;
        private readonly FlowLayoutPanel pnlCourses;
        /// <summary>
        /// Holds the day shown, with no time part. It is today until GetDayCourse is first called,
        /// and OpenRef reloads from it.
        /// </summary>
        private DateTime _date = DateTime.Now.Date;

        /// <summary>
        /// The user asks for the timetable editor.
        /// </summary>
        public event EventHandler EventOpenCurricula;

        public UCDayCourse()
        {
            var pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            lblDate = new Label { AutoSize = false, Size = new Size(200, 26), Location = new Point(4, 5), TextAlign = ContentAlignment.MiddleLeft, Name = "lblDate" };
            btnCurricula = new Button { Text = "课程表", Size = new Size(80, 26), Location = new Point(210, 5), Name = "btnCurricula" };
            // Raised with this control as sender; with no subscriber the click does nothing.
            btnCurricula.Click += (s, e) => { if (EventOpenCurricula != null) EventOpenCurricula(this, EventArgs.Empty); };
            pnlTop.Controls.AddRange(new Control[] { lblDate, btnCurricula });
            pnlCourses = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Name = "pnlCourses" };
            // The fill panel is added before the top strip so docking gives the strip its 36
            // pixels first and the course list takes only the space left below it.
            Controls.Add(pnlCourses);
            Controls.Add(pnlTop);
        }

        public DateTime SelectedCourseDate
        {
            get { return _date; }
        }

        /// <summary>
        /// Shows the courses of the day.
        /// </summary>
        public void GetDayCourse(DateTime date)
        {
            // The time of day is dropped so the lookup and the label use the whole day only.
            _date = date.Date;
            lblDate.Text = _date.ToString("yyyy-MM-dd dddd");
            // Old rows are removed before the new list is filled, so repeated calls never stack
            // rows.
            pnlCourses.Controls.Clear();
            // Expects a signed-in user, because the id is read straight from the global user.
            string userid = GlobalVariant.Instance.User.id;
            List<schedule_course> courses = ScheduleCourseService.GetInstance.GetDayCourses(_date, userid);
            // An empty day shows one hint label in place of rows and returns early.
            if (courses.Count == 0)
            {
                pnlCourses.Controls.Add(new Label { AutoSize = true, Text = "今天没有课程，请点击“课程表”设置课程。" });
                return;
            }
            foreach (schedule_course course in courses)
            {
                pnlCourses.Controls.Add(CreateRow(course));
            }
        }

        /// <summary>
        /// Each row keeps its course in Tag, and both buttons capture that same course, so the
        /// dialog they open works on that course's links.
        /// </summary>
        private Control CreateRow(schedule_course course)
        {
            // Buttons first, then the text, so both fit the home page's course column.
            var row = new Panel { Size = new Size(350, 30), Tag = course };
            var lbl = new Label { AutoSize = false, Size = new Size(240, 26), Location = new Point(110, 2), TextAlign = ContentAlignment.MiddleLeft };
            // Example: a course with time T and name N that has linked titles A and B shows "T  N
            // [A，B]". With nothing linked, RefText adds nothing and the text ends after N.
            lbl.Text = string.Format("{0}  {1}{2}", course.schedule_date_str, course.course_name, RefText(course));
            var btnBook = new Button { Text = "教材", Size = new Size(50, 26), Location = new Point(0, 2), Name = "btnBook" };
            var btnWare = new Button { Text = "课件", Size = new Size(50, 26), Location = new Point(54, 2), Name = "btnWare" };
            // Each click builds a new dialog, which OpenRef disposes once it closes.
            btnBook.Click += (s, e) => OpenRef(new FrmScheduleBookRef { ScheduleData = course, Text = "关联教材" });
            btnWare.Click += (s, e) => OpenRef(new FrmCourseWareRef { ScheduleData = course });
            row.Controls.AddRange(new Control[] { lbl, btnBook, btnWare });
            return row;
        }

        /// <summary>
        /// The titles of the linked books and coursewares of a course.
        /// </summary>
        private static string RefText(schedule_course course)
        {
            var titles = new List<string>();
            // Books are gathered before coursewares. Each type is its own service query keyed by
            // course id and student id, so every row makes two lookups.
            foreach (string type in new[] { ScheduleFiledeFine.BookRef, ScheduleFiledeFine.WareRef })
            {
                foreach (rel_schedule_resource_user r in ScheduleCourseService.GetInstance.GetScheduleRefDataBy(course.courseid, course.app_student_id, type))
                {
                    titles.Add(r.title);
                }
            }
            // With no titles the suffix is empty. Otherwise the titles are joined with a
            // full-width comma inside brackets after two spaces.
            return titles.Count == 0 ? "" : "  [" + string.Join("，", titles) + "]";
        }

        /// <summary>
        /// Shows the dialog modally over this control and disposes it on return. Only an OK result
        /// reloads the day; any other result leaves the rows as they were.
        /// </summary>
        private void OpenRef(FrmScheduleBase frm)
        {
            using (frm)
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    GetDayCourse(_date);
                }
            }
        }
    }
}
