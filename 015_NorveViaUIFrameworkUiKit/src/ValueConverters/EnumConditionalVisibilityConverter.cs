using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.ValueConverters
{
    /// <summary>
    /// Visible when the bound enum value is one of the named members, collapsed otherwise. The kit
    /// knows no product enum, so the members are matched by name.
    /// </summary>
    public sealed class EnumConditionalVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Visible in a licence-limited state (the member is LicenseLimited or LimitedByLicense in the
        /// product's enums).
        /// </summary>
        public static readonly EnumConditionalVisibilityConverter VisibleWhenLicenseLimited =
            new EnumConditionalVisibilityConverter("LicenseLimited", "LimitedByLicense");

        private readonly string[] _visibleMembers;

        public EnumConditionalVisibilityConverter(params string[] visibleMembers)
        {
            _visibleMembers = visibleMembers;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is Enum member && _visibleMembers.Contains(member.ToString()) ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
