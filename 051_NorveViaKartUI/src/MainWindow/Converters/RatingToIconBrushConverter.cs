/*
 * Holds the one-way part of a partial rating-to-brush converter: converting a brush back to a
 * rating is not supported and throws.
 */
using NorveVia.UI.Framework.UiKit.Tools;
using System;
using System.Globalization;
using System.Windows.Data;

namespace NorveVia.Kart.UI.MainWindow.Converters
{
    public sealed partial class RatingToIconBrushConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
