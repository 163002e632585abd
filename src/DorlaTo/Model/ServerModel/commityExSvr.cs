/*
 * Holds a catalogue item together with its book details as plain public fields on top of what
 * commitySvr holds, with no logic of its own.
 */
namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Catalogue item with its book details, as book_BookInfoISBN returns it.
    /// </summary>
    public class commityExSvr : commitySvr
    {
        public string isbn;
        public string publisher_book_description;
        public long printed_time;
        public string printedinfo;
        public string printedinfo_id;
        public string main_creator;
        public string language;
        public string title;
        public string rightinfo;
        public string pagesize;
        public long pagecount;
        /// <summary>
        /// These page positions are stored as long, like pagecount, and nothing here checks that
        /// they fall within it.
        /// </summary>
        public long def_page_index;
        public long content_page_index;
        public string has_version;
        public string replaced_by;
        public string replaces;
        public string version_of;
        public string leaner;
        public string uri;
    }
}
