/*
 * Converts a user count into a localized text band from the FileAdvisor resources, picking the key
 * by comparing the count against powers of ten.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Platform.UI.Ksn.Converters
{
    public class KsnUserCountConverter : IValueConverter
    {
        /// <summary>
        /// The checks run from the lowest bound upward, so the first match wins: 9 gives Less10,
        /// 1500 gives More1000, and 1000000 or above gives MoreMillion.
        /// </summary>
        private static string GetUserCountLocalizationKey(uint userCount)
        {
            if (userCount < 10)
                return "FileKSNUsersLess10";
            if (userCount < 100)
                return "FileKSNUsersLess100";
            if (userCount < 1000)
                return "FileKSNUsersLess1000";
            if (userCount < 10000)
                return "FileKSNUsersMore1000";
            if (userCount < 100000)
                return "FileKSNUsersMore10000";
            if (userCount < 1000000)
                return "FileKSNUsersMore100000";

            return "FileKSNUsersMoreMillion";
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be boxed as a uint; a value boxed as any other numeric type
            // fails this unboxing cast.
            string localizationKey = GetUserCountLocalizationKey((uint)value);
            return LocalizedResourcesProvider.GetResourceString(localizationKey, "FileAdvisor", false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
