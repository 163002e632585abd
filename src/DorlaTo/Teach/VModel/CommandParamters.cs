using System;
using System.Collections.Generic;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// Several values handed to one command (e.g. the object and the point of a right click),
    /// each found again by its type and name.
    /// </summary>
    public class CommandParamters
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        private static string Key(Type type, string name)
        {
            return type.FullName + "|" + (name ?? "");
        }

        public void AddParamter<T>(T value, string name = "")
        {
            _values[Key(typeof(T), name)] = value;
        }

        /// <summary>
        /// The value added under this type and name; the type's default when there is none.
        /// </summary>
        public T GetParamter<T>(string name)
        {
            object value;
            return _values.TryGetValue(Key(typeof(T), name), out value) && value is T ? (T)value : default(T);
        }
    }
}
