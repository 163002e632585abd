/*
 * Entity linking a user_platform_id and a commodity, by commdity_id and commdity_platform_id, to a
 * page_index and label, with a data_status flag and creation and last-change times held as
 * strings.
 */
namespace DorlaTo.Model.Database
{
    public class book_mark : IEntity
    {
        // Properties
        public string id
        {
            get;
            set;
        }

        public string commdity_id
        {
            get;
            set;
        }

        public string commdity_platform_id
        {
            get;
            set;
        }

        /// <summary>
        /// page_index is a long, and nothing here bounds it to an actual page count.
        /// </summary>
        public long page_index
        {
            get;
            set;
        }

        public string label
        {
            get;
            set;
        }

        public string user_platform_id
        {
            get;
            set;
        }

        public long data_status
        {
            get;
            set;
        }

        public string create_time
        {
            get;
            set;
        }

        public string last_change_time
        {
            get;
            set;
        }

    }
}
