/*
 * Describes one attachment of a homework, linked through homeworkId. Its size is a string.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkDisAtt
    {
        public string attId;
        public string filename;
        public string title;
        public string relativeUrl;
        public string size;
        public string homeworkId;
    }
}
