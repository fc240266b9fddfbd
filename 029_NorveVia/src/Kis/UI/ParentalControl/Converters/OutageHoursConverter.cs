/*
 * Formats a recurrence interval as localized text. An interval of one whole hour uses a dedicated
 * every-hour string when one is available, and every other interval uses a template filled with
 * the hour count. A null value yields DependencyProperty.UnsetValue, so the binding treats it as
 * having no value.
 */
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Kis.UI.ParentalControl.Converters
{
    using System;
    using System.Windows;
    using System.Collections.Generic;

    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    public sealed class OutageHoursConverter : ValueConverterMarkupExtension<OutageHoursConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value != null ? Convert((TimeSpan) value) : DependencyProperty.UnsetValue;
        }

        private static string Convert(TimeSpan outageHours)
        {
            try
            {
                // The cast truncates, so any interval from 1 hour up to just under 2 hours takes
                // this branch; 1.5 hours gives 1.
                if (1 == (int)outageHours.TotalHours)
                {
                    var everyHour = LocalizedResourcesProvider.GetResourceString("OutageEveryHour", "ParentalControlSettings", false);
                    // A result equal to the key is treated as no text, and a KeyNotFoundException
                    // is swallowed. Both cases fall through to the parameterized string.
                    if ("OutageEveryHour" != everyHour)
                        return everyHour;
                }
            }
            catch (KeyNotFoundException)
            {
            }

            // TotalHours is passed as a double. For example, 3 hours fills the Hours parameter
            // with 3.
            return LocalizedResourcesProvider.GetResourceStringWithParam("OutageHours", "ParentalControlSettings", "Hours", () => outageHours.TotalHours, false);
        }
    }
}
