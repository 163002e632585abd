/*
 * Turns a resource model into one literal insert statement. The column list is built once by
 * reflection, from the public, read-write, non-indexed properties of resource that lack
 * NotMappedAttribute. GetAddSql walks that list and asks Literal for each value's SQL text. A
 * column whose literal is null is left out of both lists, so the table decides that column's
 * value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using DorlaTo.Model.Database;

namespace DorlaTo.DataAccess.AdoDotNet
{
    /// <summary>
    /// Builds raw SQL text for the resource table, as FillAdoRepositoryHelper does for fill: only
    /// non-null columns are written, strings with their quotes doubled, numbers in invariant form.
    /// </summary>
    public class ResourceAdoRepositoryHelper
    {
        static readonly PropertyInfo[] _columns = typeof(resource).GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                        && !p.IsDefined(typeof(NotMappedAttribute), true))
            .ToArray();

        public string GetAddSql(resource model)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (var p in _columns)
            {
                string literal = Literal(p.GetValue(model, null));
                if (literal == null) continue;
                names.Append(p.Name).Append(",");
                values.Append(literal).Append(",");
            }
            // TrimEnd drops the trailing comma of each list. For example, two written columns
            // holding "it's" and 3.5 end up as the values 'it''s',3.5.
            return "insert into resource(" + names.ToString().TrimEnd(',') + ") values (" + values.ToString().TrimEnd(',') + ");";
        }

        static string Literal(object value)
        {
            if (value == null) return null;
            // Doubling each single quote keeps a quote inside the text from ending the SQL string.
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool) return (bool)value ? "1" : "0";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            // Enum is tested before IConvertible so that an enum is written as its number rather
            // than its name. DateTime also implements IConvertible, which is why it is handled on
            // the line before.
            if (value is Enum) return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is IConvertible) return Convert.ToString(value, CultureInfo.InvariantCulture);
            // Any other type yields null, so its column is left out of the insert.
            return null;
        }
    }
}
