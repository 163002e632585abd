using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Model.Database;
using DorlaTo.Schedule.Dao;

namespace DorlaTo.Schedule.ScheduleCourse
{
    /// <summary>
    /// The courses of each day (schedule_course, made from the weekly timetable the first time a
    /// day is shown) and the books and coursewares linked to them, in the local database.
    /// </summary>
    public class ScheduleCourseService
    {
        private static readonly ScheduleCourseService _instance = new ScheduleCourseService();
        private readonly DalScheduleCourse _dal = new DalScheduleCourse();
        private readonly DalScheduleRef _dalRef = new DalScheduleRef();

        public static ScheduleCourseService GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The courses of the day. A day not stored yet is made from the timetable's periods for
        /// its weekday (the periods with a course) and stored, so that links can refer to it.
        /// </summary>
        public List<schedule_course> GetDayCourses(DateTime date, string userid)
        {
            var courses = _dal.GetSelectedDayCourse(date.Date, userid);
            if (courses != null)
            {
                return courses;
            }
            var curricula = CurriculaService.GetInstance;
            curricula.LoadCurricula();
            courses = new List<schedule_course>();
            foreach (Course cu in curricula.QueryCurricula())
            {
                string name = cu.CourseNameOf(date.DayOfWeek);
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }
                var model = new schedule_course
                {
                    schedule_date = date.Date.ToString("s"),
                    schedule_date_str = cu.DateCourse,
                    course_name = name,
                    app_student_id = userid,
                    course_image_path = "",
                    // the course of this period on this day: the key its links are stored under
                    courseid = string.Format("{0}_{1}", date.Date.ToString("yyyyMMdd"), cu.SectionID)
                };
                _dal.Add(model);
                courses.Add(model);
            }
            return courses;
        }

        /// <summary>
        /// Drops the stored courses from that day on, so that they are made again from a changed
        /// timetable.
        /// </summary>
        public void DeleteDayCoursesBy(DateTime date, string userid)
        {
            _dal.DeleteDayCourse(date, userid);
        }

        public void DelScheduleRef(string userid, string courseid, string reftype)
        {
            _dalRef.Delete(userid, courseid, reftype);
        }

        public void SaveScheduleRef(rel_schedule_resource_user model)
        {
            _dalRef.Add(model);
        }

        public List<rel_schedule_resource_user> GetScheduleRefDataBy(string courseid, string userid, string reftype)
        {
            return _dalRef.GetBy(courseid, userid, reftype);
        }

        public void UpdateScheduleModel(string scheduleId, string type, string date, string userid, int state)
        {
            _dal.Update(scheduleId, type, date, userid, state);
        }

        /// <summary>
        /// The title of the timetable: the school year and term of today.
        /// </summary>
        public string AtermTitle()
        {
            return AtermTitle(DateTime.Now);
        }

        public static string AtermTitle(DateTime day)
        {
            // The first term runs from August to January, the second from February to July.
            int start = day.Month >= 8 ? day.Year : day.Year - 1;
            string term = (day.Month >= 8 || day.Month == 1) ? "第一学期" : "第二学期";
            return string.Format("{0}-{1}学年{2}课程表", start, start + 1, term);
        }

        /// <summary>
        /// Imports a timetable file (one exported by FrmExportCurricula) as the user's timetable;
        /// OK when one was imported.
        /// </summary>
        public DialogResult ImpCUrricula(string userid)
        {
            using (var dlg = new OpenFileDialog { Filter = "课程表(*.xml)|*.xml" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
                List<Course> courses;
                try
                {
                    courses = CurriculaService.Read(dlg.FileName);
                }
                catch (InvalidOperationException)
                {
                    courses = null;
                }
                if (courses == null)
                {
                    MessageBox.Show("不是有效的课程表文件！");
                    return DialogResult.Cancel;
                }
                CurriculaService.GetInstance.SaveCurricula(courses);
                DeleteDayCoursesBy(DateTime.Now.Date, userid);
                return DialogResult.OK;
            }
        }
    }
}
