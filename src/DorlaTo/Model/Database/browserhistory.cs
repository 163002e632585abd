namespace DorlaTo.Model.Database
{
    /// <summary>
    /// One browsing history entry for a user.
    /// </summary>
    public class browserhistory : IEntity
    {
        // Properties
        public string id
        {
            get;
            set;
        }

        public string platform_id
        {
            get;
            set;
        }

        public string user_id
        {
            get;
            set;
        }

        public string html
        {
            get;
            set;
        }

        /// <summary>
        /// browsertime is text, so sort order follows its format.
        /// </summary>
        public string browsertime
        {
            get;
            set;
        }

    }
}
