/*
 * Maps an application category state onto a three-state check box value and back. Blocked is
 * checked, Allowed is unchecked, and Custom is the indeterminate null state, so the three named
 * states survive a round trip through the check box.
 */
namespace NorveVia.Kis.UI.ParentalControl.Converters
{
    using System;
    using System.Globalization;

    using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    public class ApplicationCategoryStateToCheckBoxStateConverter : ValueConverterMarkupExtension<ApplicationCategoryStateToCheckBoxStateConverter>
    {
        // From Application Category state to CheckBox state.
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed directly, so a null or a value of another type throws. An
            // undefined enum value falls to default and shows as indeterminate.
            switch ((ApplicationCategoryState)value)
            {
                case ApplicationCategoryState.Blocked:
                    return true;
                case ApplicationCategoryState.Allowed:
                    return false;
                case ApplicationCategoryState.Custom:
                    return null;
                default:
                    return null;
            }
        }

        // From CheckBox state to Application Category state.
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or bool value is expected here. The indeterminate state maps back to Custom,
            // and true and false map to Blocked and Allowed.
            var convert = (bool?)value;

            if (!convert.HasValue)
                return ApplicationCategoryState.Custom;
            else
                return convert.Value ? ApplicationCategoryState.Blocked : ApplicationCategoryState.Allowed;
        }
    }
}
