/*
 * Turns a "true" or "false" string from a binding into an opacity value and works in one direction
 * only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DrawTool.BaseClass
{
    public class OpacityValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "false" gives 0.5 and every other string, including null, gives 1; a value that is
            // not a string throws on the cast.
            switch ((string)value)
            {
                case "true":
                    return 1;
                case "false":
                    return .5;
                default:
                    return 1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing tells WPF to leave the source unchanged when the target changes.
            return Binding.DoNothing;
        }
    }
}
