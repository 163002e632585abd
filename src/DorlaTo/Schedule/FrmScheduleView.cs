using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Schedule
{
    /// <summary>
    /// The schedule module's window: the teacher's home page (UCScheduleHome) with the courses of
    /// the chosen day and, from them, the weekly timetable editor.
    /// </summary>
    public class FrmScheduleView : FrmViewBase
    {
        private readonly UCScheduleHome ucScheduleHome;

        public FrmScheduleView()
        {
            Text = "首页";
            ClientSize = new Size(923, 629);
            BackColor = Color.White;
            ucScheduleHome = new UCScheduleHome { Dock = DockStyle.Fill };
            Controls.Add(ucScheduleHome);
        }
    }
}
