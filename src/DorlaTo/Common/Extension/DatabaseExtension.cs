using System;
using System.Globalization;

namespace DorlaTo.Common.Extension
{
    /// <summary>
    /// Conversions of values to and from the forms the local database stores: flags as 1/0
    /// numbers and times as "yyyy-MM-dd HH:mm:ss" text.
    /// </summary>
    public static class DatabaseExtension
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static long ToDatabaseLong(this bool value)
        {
            return value ? 1L : 0L;
        }

        public static bool FromDatabaseLong(this long value)
        {
            return value == 1L;
        }

        public static bool FromDatabaseLong(this long? value)
        {
            return value.HasValue && value.Value == 1L;
        }

        public static string ToDatabaseText(this DateTime value)
        {
            return value.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text that is no time gives DateTime.MinValue.
        /// </summary>
        public static DateTime FromDatabaseText(this string value)
        {
            DateTime result;
            if (DateTime.TryParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return DateTime.MinValue;
        }
    }
}
