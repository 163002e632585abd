using System;
using System.ComponentModel;

namespace DorlaTo.Platform.Util
{
    public static class EnumConverter
    {
        /// <summary>
        /// The Description attribute of the enum member, or the member's name when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field == null) return value.ToString();
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
