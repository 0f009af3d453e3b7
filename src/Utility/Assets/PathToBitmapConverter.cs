/*
 * Turns a binding's string value into a bitmap loaded from that path and ignores the target type;
 * converting back always throws.
 */
using System;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using System.Globalization;

namespace Utility.Assets
{
    public class PathToBitmapConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws InvalidCastException when the value is not a string.
            return new Bitmap((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
