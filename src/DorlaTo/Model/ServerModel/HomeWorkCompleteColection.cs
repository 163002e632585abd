/*
 * Has the same four members as CheckHomeWork: a completion, its classes, the homework and its
 * attachments.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkCompleteColection
    {
        public HomeWorkComplete homeWorkComplete;
        public List<StudentClass> classList;
        public HomeWork homeWork;
        public List<HomeWorkDisAtt> attList;
    }
}
