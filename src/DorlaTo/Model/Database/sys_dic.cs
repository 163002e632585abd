/*
 * Entity with a long id, parent_id, dic_level, dic_orderby and child_count, plus dic_name,
 * dic_status and cascade_dic_ids as text; the numeric links are plain values, and nothing here
 * checks parent_id or updates child_count.
 */
namespace DorlaTo.Model.Database
{
    public class sys_dic : IEntity
    {
        // Properties
        public long child_count
        {
            get;
            set;
        }

        public string cascade_dic_ids
        {
            get;
            set;
        }

        public string dic_name
        {
            get;
            set;
        }

        public long dic_level
        {
            get;
            set;
        }

        public long dic_orderby
        {
            get;
            set;
        }

        public string dic_status
        {
            get;
            set;
        }

        public long id
        {
            get;
            set;
        }

        /// <summary>
        /// The @ prefix lets the C# keyword operator serve as the property name.
        /// </summary>
        public string @operator
        {
            get;
            set;
        }

        public long parent_id
        {
            get;
            set;
        }

    }
}
