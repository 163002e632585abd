/*
 * Error note summary: a list of subjects, each with an id, name, title and error count.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ViewModel
{
    public class ErrorNoteInfoViewModel
    {
        public List<ErrorNoteSubjectInfoViewModel> subjects;
    }

    public class ErrorNoteSubjectInfoViewModel
    {
        public string id;
        public string name;
        public string title;
        public int errorCount;
    }
}
