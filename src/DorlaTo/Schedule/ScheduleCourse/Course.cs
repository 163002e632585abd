using System;

namespace DorlaTo.Schedule.ScheduleCourse
{
    /// <summary>
    /// One row (lesson period) of the weekly timetable: its number, its time and the course of
    /// each weekday.
    /// </summary>
    [Serializable]
    public class Course
    {
        public string SectionID { get; set; }
        public string DateCourse { get; set; }
        public string CourseNameSun { get; set; }
        public string CourseNameMon { get; set; }
        public string CourseNameTues { get; set; }
        public string CourseNameWed { get; set; }
        public string CourseNameThurs { get; set; }
        public string CourseNameFri { get; set; }
        public string CourseNameSat { get; set; }

        /// <summary>
        /// The course of the given weekday in this period.
        /// </summary>
        public string CourseNameOf(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday: return CourseNameSun;
                case DayOfWeek.Monday: return CourseNameMon;
                case DayOfWeek.Tuesday: return CourseNameTues;
                case DayOfWeek.Wednesday: return CourseNameWed;
                case DayOfWeek.Thursday: return CourseNameThurs;
                case DayOfWeek.Friday: return CourseNameFri;
                default: return CourseNameSat;
            }
        }
    }
}
