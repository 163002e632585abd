/*
 * Describes one attachment of a completion, linked through completeId. Its size is a string.
 */
namespace DorlaTo.Model.ServerModel
{
    public class HomeWorkComAtt
    {
        public string attId;
        public string filename;
        public string title;
        public string relativeUrl;
        public string size;
        public string completeId;
    }
}
