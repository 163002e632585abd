using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Schedule.Curriculas;

namespace DorlaTo.Schedule
{
    /// <summary>
    /// The timetable editor window: hosts UcCurricula, which closes it with OK after a save or an
    /// import and with Cancel otherwise.
    /// </summary>
    public class FrmCurricula : Form
    {
        private readonly UcCurricula ucCurricula;

        public FrmCurricula()
        {
            Text = "课程表";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(980, 640);
            ucCurricula = new UcCurricula { Dock = DockStyle.Fill };
            Controls.Add(ucCurricula);
        }

        /// <summary>
        /// True after a save: the stored day courses from today on are then made again from the
        /// new timetable.
        /// </summary>
        public bool IsDelRes
        {
            get { return ucCurricula.NeedDel; }
        }
    }
}
