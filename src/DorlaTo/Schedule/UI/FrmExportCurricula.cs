using System.Windows.Forms;
using DorlaTo.Schedule.ScheduleCourse;

namespace DorlaTo.Schedule.UI
{
    /// <summary>
    /// Saves the stored timetable to a file of the user's choice, which the import reads back.
    /// </summary>
    public class FrmExportCurricula
    {
        public DialogResult ShowDialog()
        {
            using (var dlg = new SaveFileDialog { Filter = "课程表(*.xml)|*.xml", FileName = "课程表.xml" })
            {
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var service = CurriculaService.GetInstance;
                    service.LoadCurricula();
                    CurriculaService.Write(dlg.FileName, service.QueryCurricula());
                }
                return result;
            }
        }
    }
}
