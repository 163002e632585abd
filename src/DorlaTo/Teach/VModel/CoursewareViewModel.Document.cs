using System;
using System.IO;
using DorlaTo.Common.Global;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.BaseAction;
using DorlaTo.Platform.Core.Command;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// The courseware document edited in the courseware window (FrmCourseware) and played by
    /// FrmPlayer: its title and book data, its folder [CoursewareDir]\[id], and its record in
    /// the courseware list.
    /// </summary>
    public partial class CoursewareViewModel
    {
        private string _title;

        /// <summary>
        /// The courseware's title (shown in the window's title bar).
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        public string BookId { get; set; }
        public string ChapterId { get; set; }
        public string Subject { get; set; }
        public string Phase { get; set; }
        public string Publisher { get; set; }
        public string GradeLevel { get; set; }
        public string Fascicule { get; set; }

        /// <summary>
        /// The courseware's record; null until it is first saved.
        /// </summary>
        public CoursewareModel Model { get; set; }

        /// <summary>
        /// The id of the courseware (its commodity id).
        /// </summary>
        public string CoursewareID
        {
            get { return Model == null ? null : Model.commidity.id; }
        }

        /// <summary>
        /// The folder that holds the courseware's document.
        /// </summary>
        public string ResFiles
        {
            get { return CoursewareID == null ? null : Path.Combine(GlobalVariant.Instance.CoursewareDir, CoursewareID); }
        }

        /// <summary>
        /// The handle of the player window, for the blackboard to send its file back to.
        /// </summary>
        public int handler { get; set; }

        /// <summary>
        /// Saves the courseware's record: a new courseware gets its record and its folder first;
        /// later saves write the title again.
        /// </summary>
        public void SaveToServer()
        {
            var action = new CoursewareModelAction();
            if (Model == null)
            {
                Model = (CoursewareModel)action.CreateInstance(Title ?? "");
                Directory.CreateDirectory(ResFiles);
                action.AddDB(Model);
                action.ImportData(Model);
            }
            else
            {
                Model.commidity.com_name = Title;
                action.AddDB(Model);
            }
        }

        /// <summary>
        /// Takes a presentation file in as a new courseware: the file is copied into the new
        /// courseware's folder under its own name.
        /// </summary>
        public void SaveToServer2(string filepath)
        {
            SaveToServer();
            if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
            {
                File.Copy(filepath, Path.Combine(ResFiles, Path.GetFileName(filepath)), true);
            }
        }

        /// <summary>
        /// 打开黑板
        /// </summary>
        public void BlackboardEnter_click(object sender, CommandContextEventArgs e)
        {
            ShowBlackboard();
        }
    }
}
