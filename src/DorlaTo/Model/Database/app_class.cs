/*
 * Entity with a long id, class_name, class_num stored as text, and s_create_id, all plain
 * auto-properties.
 */
namespace DorlaTo.Model.Database
{
    public class app_class : IEntity
    {
        // Properties
        public long id
        {
            get;
            set;
        }

        public string class_name
        {
            get;
            set;
        }

        
        public string class_num
        {
            get;
            set;
        }
        public string s_create_id
        {
            get;
            set;
        }

    }
}
