/*
 * Groups a completion record with its homework, the related class list and the attachment list.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class CheckHomeWork
    {
        public HomeWorkComplete homeWorkComplete;
        public List<StudentClass> classList;
        public HomeWork homeWork;
        public List<HomeWorkDisAtt> attList;
    }
}
