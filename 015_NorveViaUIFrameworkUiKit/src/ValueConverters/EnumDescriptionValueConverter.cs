using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.ValueConverters
{
    /// <summary>
    /// An enum member's text: its [Description] where it has one, else its name.
    /// </summary>
    public sealed class EnumDescriptionValueConverter : IValueConverter
    {
        public static readonly EnumDescriptionValueConverter Instance = new EnumDescriptionValueConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not Enum member)
            {
                return value;
            }

            var name = member.ToString();
            return member.GetType().GetField(name)?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
