/*
 * Holds a name and a value as normalized strings, turning typed nullable inputs into text so
 * callers can build node parameters from mixed types.
 */
using System;

namespace DorlaTo.BookPack.Dao
{
    public class NodeParam
    {
        private string name;
        private string value;

        /// <summary>
        /// Runs no setter, so Name and Value stay null until they are assigned.
        /// </summary>
        public NodeParam()
        {
        }
        public NodeParam(string name, string value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        /// <summary>
        /// A null argument gives an empty Value; otherwise the ToString text is stored, so int? 5
        /// becomes "5".
        /// </summary>
        public NodeParam(string name, int? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        public NodeParam(string name, float? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        public NodeParam(string name, double? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        public NodeParam(string name, byte? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        /// <summary>
        /// The text comes from ToString with the current culture, so the stored date format follows
        /// that culture.
        /// </summary>
        public NodeParam(string name, DateTime? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }
        /// <summary>
        /// Booleans are stored as "True" or "False".
        /// </summary>
        public NodeParam(string name, bool? value)
        {
            this.Name = name;
            this.Value = (value == null) ? string.Empty : value.ToString().Trim();
        }

        public string Name
        {
            get { return name; }
            // Null becomes an empty string and other text is trimmed, so " id " is stored as "id".
            set { name = (value == null) ? string.Empty : value.ToString().Trim(); }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = (value == null) ? string.Empty : value.ToString().Trim(); }
        }
    }
}
