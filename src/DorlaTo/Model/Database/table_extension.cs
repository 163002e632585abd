/*
 * Generic extension entity: a string id, tableName and tableValue, and twenty free-form string
 * columns ext0 through ext19. It has no logic, so the code that writes each extN decides what it
 * holds, and every column starts null.
 */
namespace DorlaTo.Model.Database
{
    public class table_extension : IEntity
    {
        // Properties

        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// The columns are declared in text order: ext0, ext1, ext10 through ext19, then ext2
        /// through ext9.
        /// </summary>
        public string ext0
        {
            get;
            set;
        }

        public string ext1
        {
            get;
            set;
        }

        public string ext10
        {
            get;
            set;
        }

        public string ext11
        {
            get;
            set;
        }

        public string ext12
        {
            get;
            set;
        }

        public string ext13
        {
            get;
            set;
        }

        public string ext14
        {
            get;
            set;
        }

        public string ext15
        {
            get;
            set;
        }

        public string ext16
        {
            get;
            set;
        }

        public string ext17
        {
            get;
            set;
        }

        public string ext18
        {
            get;
            set;
        }

        public string ext19
        {
            get;
            set;
        }

        public string ext2
        {
            get;
            set;
        }

        public string ext3
        {
            get;
            set;
        }

        public string ext4
        {
            get;
            set;
        }

        public string ext5
        {
            get;
            set;
        }

        public string ext6
        {
            get;
            set;
        }

        public string ext7
        {
            get;
            set;
        }

        public string ext8
        {
            get;
            set;
        }

        public string ext9
        {
            get;
            set;
        }

        /// <summary>
        /// tableName and tableValue are plain strings, and nothing here checks that tableName
        /// matches any table.
        /// </summary>
        public string tableName
        {
            get;
            set;
        }

        public string tableValue
        {
            get;
            set;
        }

    }
}
