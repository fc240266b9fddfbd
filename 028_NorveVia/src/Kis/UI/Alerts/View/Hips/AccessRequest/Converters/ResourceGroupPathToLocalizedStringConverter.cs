/*
 * Joins a sequence of resource names into one display string, passing each name through a shared
 * resource-name converter with the caller's culture.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.Converters;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using NorveVia.Kis.UI.ApplicationControl.Converters;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.Utils;

namespace NorveVia.Kis.UI.Alerts.View.Hips.AccessRequest.Converters
{
	public sealed class ResourceGroupPathToLocalizedStringConverter : ValueConverterMarkupExtension<ResourceGroupPathToLocalizedStringConverter>
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Null or non-string-sequence values become an empty sequence, so the result is an
			// empty string.
			IEnumerable<string> enumerable = value as IEnumerable<string> ?? Enumerable.Empty<string>();
			// Two names give "first / second", each part converted first.
			return string.Join(" / ", enumerable.Select((string resourceName) => _resourceNameToLocalizedStringConverter.Convert(resourceName, typeof(string), null, culture)));
		}

		private readonly ResourceNameToLocalizedStringConverter _resourceNameToLocalizedStringConverter = new ResourceNameToLocalizedStringConverter();
	}
}
