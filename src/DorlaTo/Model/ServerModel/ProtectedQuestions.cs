/*
 * ProtectedQuestions keeps its list under rs rather than result. Each item pairs an int id with a
 * question text.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class ProtectedQuestions
    {
        public List<PasswordProtectedQuestion> rs
        {
            get; set;
        }
    }

    public class PasswordProtectedQuestion
    {
        public int id { get; set; }
        public string question { get; set; }
    }
}
