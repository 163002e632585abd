using System;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Schedule.ScheduleCourse;
using DorlaTo.Schedule.UcModules;

namespace DorlaTo.Schedule
{
    /// <summary>
    /// The schedule module's window: the courses of the chosen day (UCDayCourse) and, from it,
    /// the weekly timetable editor.
    /// </summary>
    public class FrmScheduleView : FrmViewBase
    {
        private readonly UCDayCourse ucDayCourse1;

        public FrmScheduleView()
        {
            Text = "课程表";
            ClientSize = new System.Drawing.Size(923, 629);
            BackColor = System.Drawing.Color.White;
            ucDayCourse1 = new UCDayCourse { Dock = DockStyle.Fill };
            ucDayCourse1.EventOpenCurricula += ucDayCourse1_EventOpenCurricula;
            Controls.Add(ucDayCourse1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ucDayCourse1.GetDayCourse(DateTime.Now);
        }

        /// <summary>
        /// Opens the timetable editor; after a save the stored courses from today on are made
        /// again from the new timetable, as the home page does.
        /// </summary>
        private void ucDayCourse1_EventOpenCurricula(object sender, EventArgs e)
        {
            using (FrmCurricula frmCurricula = new FrmCurricula())
            {
                if (frmCurricula.ShowDialog(this) == DialogResult.OK)
                {
                    if (frmCurricula.IsDelRes)
                    {
                        ScheduleCourseService.GetInstance.DeleteDayCoursesBy(DateTime.Now.Date, GlobalVariant.Instance.User.id);
                    }
                    ucDayCourse1.GetDayCourse(ucDayCourse1.SelectedCourseDate);
                }
            }
        }
    }
}
