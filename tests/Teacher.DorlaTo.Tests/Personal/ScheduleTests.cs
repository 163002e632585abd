/*
 * Tests the weekly schedule against a per-test SQLite file and a GUID-named user. SaveTimetable
 * writes a two-row timetable through CurriculaService. ScheduleCourseService then produces dated
 * schedule_course rows for each day, and the tests read them back after a reload, after a
 * timetable change, and through the timetable form. A subclass of the time cell control exposes
 * its two masked boxes so start and end editing can be driven directly. Dispose deletes the
 * timetable config file and the database folder and clears the global user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Schedule;
using DorlaTo.Schedule.Curriculas;
using DorlaTo.Schedule.ScheduleCourse;
using Xunit;

namespace DorlaTo.Tests.Personal
{
    /// <summary>
    /// The weekly schedule on a temporary database and a user of its own.
    /// </summary>
    [Collection("DorlaTo database")]
    public class ScheduleTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "dorlato_sched_" + Guid.NewGuid().ToString("N"));
        readonly string _uid = "sched" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// A Monday, so the Monday course lands on it. AddDays(1) is a Tuesday, and AddDays(7) and
        /// AddDays(14) are the next two Mondays.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2026, 12, 14);

        public ScheduleTests()
        {
            SqliteDBHelper.DataBaseFile = Path.Combine(_dir, SqliteDBHelper.DataBaseName);
            GlobalVariant.Instance.User = new app_user { id = _uid, account = "teacher" };
        }

        public void Dispose()
        {
            // Deleted on its own because its path comes from ScheduleFiledeFine, not from _dir.
            string timetable = new ScheduleFiledeFine().CurriculaConfig;
            if (File.Exists(timetable)) File.Delete(timetable);
            GlobalVariant.Instance.User = null;
            SqliteDBHelper.DataBaseFile = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        static void SaveTimetable(string monday, string tuesday)
        {
            // Row 1 names only a Monday course and row 2 only a Tuesday course, so each weekday
            // gets at most one course.
            CurriculaService.GetInstance.SaveCurricula(new List<Course>
            {
                new Course { SectionID = "1", DateCourse = "08:00-08:45", CourseNameMon = monday },
                new Course { SectionID = "2", DateCourse = "09:00-09:45", CourseNameTues = tuesday },
            });
        }

        [Fact]
        public void CoursesAndTheirBookLinkAreSeenAgainAfterRestart()
        {
            SaveTimetable("数学", "语文");
            var service = ScheduleCourseService.GetInstance;
            schedule_course math = Assert.Single(service.GetDayCourses(Monday, _uid));
            Assert.Equal("数学", math.course_name);
            // Links a book to the course, then sets the course's book_ref to 1; both are read back
            // after the reload.
            service.SaveScheduleRef(new rel_schedule_resource_user { app_student_id = _uid, schedule_course_id = math.courseid, ref_type = ScheduleFiledeFine.BookRef, res_path = "b1", title = "数学七年级上" });
            service.UpdateScheduleModel(math.id, ScheduleFiledeFine.BookRef, math.schedule_date, _uid, 1);

            // Reloading the timetable acts as a restart. The same day must then return the stored
            // row with its id and book flag, not a freshly made one.
            CurriculaService.GetInstance.LoadCurricula();
            Assert.Equal("语文", CurriculaService.GetInstance.QueryCurricula()[1].CourseNameTues);
            schedule_course again = Assert.Single(service.GetDayCourses(Monday, _uid));
            Assert.Equal(math.id, again.id);
            Assert.Equal(1, again.book_ref);
            Assert.Equal("数学七年级上", Assert.Single(service.GetScheduleRefDataBy(again.courseid, _uid, ScheduleFiledeFine.BookRef)).title);
            // Only a book reference was saved, so the WareRef query comes back empty.
            Assert.Empty(service.GetScheduleRefDataBy(again.courseid, _uid, ScheduleFiledeFine.WareRef));
        }

        [Fact]
        public void ChangedTimetableRemakesTheDaysFromThatDayOnOnly()
        {
            SaveTimetable("数学", "");
            var service = ScheduleCourseService.GetInstance;
            // Creates the Monday rows for three consecutive weeks from the timetable that has
            // math.
            service.GetDayCourses(Monday, _uid);
            service.GetDayCourses(Monday.AddDays(7), _uid);
            service.GetDayCourses(Monday.AddDays(14), _uid);

            SaveTimetable("物理", "");
            // Deleting from the second Monday on makes those days rebuild from the new timetable,
            // while the first Monday keeps its stored math row.
            service.DeleteDayCoursesBy(Monday.AddDays(7), _uid);

            Assert.Equal("数学", Assert.Single(service.GetDayCourses(Monday, _uid)).course_name);
            Assert.Equal("物理", Assert.Single(service.GetDayCourses(Monday.AddDays(7), _uid)).course_name);
            Assert.Equal("物理", Assert.Single(service.GetDayCourses(Monday.AddDays(14), _uid)).course_name);
            // Tuesday's cell is empty in this timetable, so that day has no course.
            Assert.Empty(service.GetDayCourses(Monday.AddDays(1), _uid));
        }

        [Fact]
        public void CoursesEnteredInTheTimetableCellsAreSavedAndShownAgain()
        {
            using (var frm = new FrmCurricula())
            {
                frm.Show();
                var grid = (DataGridView)frm.Controls.Find("dgvCurricula", true)[0];
                // The grid shows the fixed CurriculaRowCount rows even before any timetable has
                // been saved.
                Assert.Equal(ScheduleFiledeFine.CurriculaRowCount, grid.RowCount);
                grid.Rows[0].Cells["CourseNameMon"].Value = "数学";
                grid.Rows[1].Cells["CourseNameFri"].Value = "英语";
                ((UcCurricula)frm.Controls[0]).SaveCurricula();
                frm.Close();
            }
            using (var frm = new FrmCurricula())
            {
                frm.Show();
                var grid = (DataGridView)frm.Controls.Find("dgvCurricula", true)[0];
                Assert.Equal("数学", grid.Rows[0].Cells["CourseNameMon"].Value);
                Assert.Equal("英语", grid.Rows[1].Cells["CourseNameFri"].Value);
                // The first row's time cell was never edited, so it keeps its default of
                // 09:10-10:50.
                Assert.Equal("09:10-10:50", grid.Rows[0].Cells["DateCourse"].Value);
                frm.Close();
            }
        }

        class TimeInput : UcInputEditingControl
        {
            public MaskedTextBox Start { get { return mktime1; } }
            public MaskedTextBox End { get { return mktime2; } }
            /// <summary>
            /// OnLeave is not public on Control, so it is invoked by reflection to act as focus
            /// leaving the start box.
            /// </summary>
            public void LeaveStart() { typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mktime1, new object[] { EventArgs.Empty }); }
        }

        [Fact]
        public void TimeCellTakesStartAndEndAndDropsAnImpossibleTime()
        {
            using (var cell = new TimeInput())
            {
                cell.EditingControlFormattedValue = "08:00-08:45";
                Assert.Equal("08:00", cell.Start.Text);
                Assert.Equal("08:45", cell.End.Text);
                cell.Start.Text = "08:10";
                cell.LeaveStart();
                Assert.True(cell.EditingControlValueChanged);
                // After the leave, the value joins start and end with a dash: 08:10 and 08:45 give
                // 08:10-08:45.
                Assert.Equal("08:10-08:45", cell.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting));

                // Reset so the next check shows only whether the invalid time raises the flag.
                cell.EditingControlValueChanged = false;
                cell.Start.Text = "25:70";
                cell.LeaveStart();
                // 25:70 is no valid hour and minute, so the leave replaces the text and reports no
                // change.
                Assert.NotEqual("25:70", cell.Start.Text);
                Assert.False(cell.EditingControlValueChanged);
            }
        }
    }
}
