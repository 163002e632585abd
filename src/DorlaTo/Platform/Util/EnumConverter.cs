using System;
using System.ComponentModel;

namespace DorlaTo.Platform.Util
{
    public static class EnumConverter
    {
        /// <summary>
        /// The Description attribute of the enum member, or the member's name when it has none.
        /// Where one value stands under several names, the name that carries a Description wins.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            var type = value.GetType();
            foreach (var field in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                if (!Equals(field.GetValue(null), value)) continue;
                var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (attribute != null) return attribute.Description;
            }
            return value.ToString();
        }
    }
}
