using System;
using System.Text;

using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.Kis.UI.NetworkMonitor.UserControls.TrafficChartControls.Converters;

/// <summary>
/// Takes the period's first and last dates and labels the slot according to the span between them.
/// </summary>
public class TrafficDateToStringConverter : MultiValueConverterMarkupExtension<TrafficDateToStringConverter>
{
	private readonly System.Globalization.CultureInfo _currentInfo;

	public TrafficDateToStringConverter()
	{
		_currentInfo = LocalizationManager.DisplayCulture.CultureInfo;
	}

	public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		DateTime firstDate = (DateTime)values[0];
		DateTime lastDate = (DateTime)values[1];

		StringBuilder txtBuilder = new StringBuilder();
		// A span longer than a day shows the month name, exactly one day shows the day of month,
		// and shorter spans show the hour.
		if (lastDate - firstDate > TimeSpan.FromDays(1))
		{
			txtBuilder.AppendLine(firstDate.ToString("MMMM", _currentInfo));
		}

		if (lastDate - firstDate == TimeSpan.FromDays(1))
		{
			txtBuilder.AppendLine(firstDate.ToString("dd", _currentInfo));
		}

		if (lastDate - firstDate < TimeSpan.FromDays(1))
		{
			// The 12-hour clock is assumed when the culture's short time pattern uses the 12-hour "h"
			// specifier outside quoted literals (fr-CA's "HH 'h' mm" is a 24-hour pattern).
			// The AM/PM suffix is added only at hours 0 and 12, marking each half-day.
			bool has12HourClockEnabled = System.Text.RegularExpressions.Regex.Replace(_currentInfo.DateTimeFormat.ShortTimePattern, "'[^']*'", string.Empty).Contains("h");
			if (has12HourClockEnabled)
			{
				txtBuilder.AppendLine(firstDate.ToString("hh", _currentInfo));
				if (firstDate.Hour == 0 || firstDate.Hour == 12)
				{
					txtBuilder.Append(firstDate.ToString("tt", _currentInfo));
				}
			}
			else
			{
				txtBuilder.AppendLine(firstDate.ToString("HH", _currentInfo));
			}
		}

		return txtBuilder.ToString();
	}
}
