/*
 * Links a subject to a book by ID and title; its Group value is always "bookref".
 */
namespace DorlaTo.Model.Database
{
    public class AppUserBookRef
    {
        public string ID { get; set; }
        public string Subject { get; set; }
        public string BookID { get; set; }
        public string BookTitle { get; set; }
        public string Group { get { return "bookref"; } }

        public string Type { get; set; }
    }
}
