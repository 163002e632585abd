using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DorlaTo.Common.Extension
{
    /// <summary>
    /// Marks a property that is stored in a record's extension text as "Name:value" lines.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class FieldExtensionAttribute : Attribute
    {
    }

    public static class ReflectionExtension
    {
        /// <summary>
        /// The property's value as invariant text; empty for null.
        /// </summary>
        public static string GetValueToString(this PropertyInfo property, object instance)
        {
            object value = property.GetValue(instance, null);
            if (value == null) return string.Empty;
            TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
            return converter.ConvertToInvariantString(value);
        }

        /// <summary>
        /// Sets the property from text written by GetValueToString. Empty text gives a nullable
        /// or reference property null and leaves others as they are.
        /// </summary>
        public static void SetValueFromString(this PropertyInfo property, object instance, string text)
        {
            Type type = property.PropertyType;
            if (string.IsNullOrEmpty(text))
            {
                if (!type.IsValueType || Nullable.GetUnderlyingType(type) != null)
                    property.SetValue(instance, type == typeof(string) ? text : null, null);
                return;
            }
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            property.SetValue(instance, converter.ConvertFromInvariantString(text), null);
        }
    }
}
