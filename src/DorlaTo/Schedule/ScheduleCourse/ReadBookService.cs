using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.Database;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.Service;

namespace DorlaTo.Schedule.ScheduleCourse
{
    /// <summary>
    /// The books and coursewares on the user's shelf, which a course can be linked to.
    /// </summary>
    public class ReadBookService
    {
        private static readonly ReadBookService _instance = new ReadBookService();

        public static ReadBookService GetInstance()
        {
            return _instance;
        }

        public List<commidity> GetMyShlefBooks()
        {
            var books = CommityService.Instance.BookModelList;
            return books == null ? null : books.Where(b => b.commidity != null).Select(b => b.commidity).ToList();
        }

        public List<ProjectModel> GetMyProjects()
        {
            return CommityService.Instance.ProjectModelList;
        }
    }
}
