/*
 * Entity of string fields id, user_id, group, name, value and tag1 to tag3, all plain
 * auto-properties with no defaults, so unset fields are null.
 */
namespace DorlaTo.Model.Database
{
    public class app_user_config : DorlaTo.Model.Database.IEntity
    {
        // Properties
        public string group
        {
            get;
            set;
        }
        public string id
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }

        public string tag1
        {
            get;
            set;
        }

        public string tag2
        {
            get;
            set;
        }
        public string tag3
        {
            get;
            set;
        }

        public string user_id
        {
            get;
            set;
        }

        /// <summary>
        /// value, like group above, is a contextual keyword in C# that serves as an ordinary
        /// property name here.
        /// </summary>
        public string value
        {
            get;
            set;
        }
    }
}
