/*
 * Turns a string path into an Avalonia bitmap for bindings whose target type is exactly IImage.
 * Plain paths load from disk and other URIs open through AssetLoader. Converting back always
 * throws.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;

namespace Utility.Assets
{
    public class BitmapValueConverter : IValueConverter
    {
        /// <summary>
        /// A shared instance for use from markup; the converter holds no state.
        /// </summary>
        public static BitmapValueConverter Instance = new BitmapValueConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string path && targetType == typeof(IImage))
            {
                var uri = new Uri(path, UriKind.RelativeOrAbsolute);

                // A relative path such as Assets/a.png is not an absolute URI, so it counts as a
                // file and loads from disk. Only absolute URIs with a scheme other than file go to
                // the asset loader.
                if ((uri.IsAbsoluteUri ? uri.Scheme : "file") == "file")
                {
                    return new Bitmap(uri.IsAbsoluteUri ? uri.LocalPath : path);
                }

                return new Bitmap(AssetLoader.Open(uri));
            }

            // Any value that is not a string ends here. So does any target type other than
            // IImage, including Bitmap itself.
            throw new NotSupportedException();
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
