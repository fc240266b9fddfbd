using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.ValueConverters
{
    /// <summary>
    /// Visible while the bound text is empty (a hint over an empty box), collapsed once it has text.
    /// </summary>
    public sealed class EmptyStringToVisibilityConverter : IValueConverter
    {
        public static readonly EmptyStringToVisibilityConverter Instance = new EmptyStringToVisibilityConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value as string) ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
