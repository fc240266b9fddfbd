/*
 * Enables a popularity level only when the popularity value has more digit groups than the level
 * index given in the parameter.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.ApplicationControl.UserControls;

public class AppKsnPopularityEnabledConverter : ValueConverterMarkupExtension<AppKsnPopularityEnabledConverter>
{
	public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		var popularity = (uint)value;
		var param = System.Convert.ToInt32(parameter);
		// The count is floor(log10(popularity)), capped at 5. For example, 1500 gives 3, so
		// parameters 0 to 2 return true and 3 returns false. A value of 10^8 is capped at 5.
		var popularityGroupCount = (uint)Math.Min(Math.Floor(Math.Log10(popularity)), 5);
		if (param >= popularityGroupCount)
		{
			return false;
		}

		return true;
	}
}
