/*
 * Shows eFileNotFound as a localized message that the file was removed or deleted. Any other
 * ResultCode is shown by its enum ToString text, and values that are not a ResultCode give
 * UnsetValue.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class ResultCodeToLocalizedStringConverter : ValueConverterMarkupExtension<ResultCodeToLocalizedStringConverter>
    {
        public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
        {
            return value is ResultCode
                ? (((ResultCode)value) == ResultCode.eFileNotFound
                    ? LocalizedResourcesProvider.GetResourceString("FileWasRemovedOrDeleted", "ApplicationCenterModulesHistory")
                    : value.ToString()
                )
                : System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
