/*
 * Turns a license check status view model into a localized expiration-date message: a resource key
 * is built from the status, and the expiration moment is passed to it as preformatted date, time
 * and combined parameters, plus the remaining day count when that is shown. Input that is not such
 * a view model, or one whose ShowExpirationDate is false, yields UnsetValue so the target property
 * keeps its default.
 */
namespace NorveVia.Kis.UI.Licensing.Converters
{
	using System.Windows;
	using System.Windows.Data;
	using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
	using NorveVia.Kis.UI.Services;
	using NorveVia.Kis.BL.Contracts.Account.Attributes;

	using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
	using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
	using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

	public sealed class LicenseExpirationDateConverter : ResourceConverterExtension
	{
		private const string ExpiresTodayPart = "_Today";
		private const string Scope = "LicenseExpirationDate";

		protected override object Convert( object key )
		{
			if ( !( key is LicenseCheckStatusViewModel vm ) || !vm.ShowExpirationDate )
			{
				return DependencyProperty.UnsetValue;
			}

			return new LocExtension( this.GetStatusKey( vm ), Scope )
			{
				Params = this.GetParameters( vm ),
			};
		}

		private LocParameterCollection GetParameters( LicenseCheckStatusViewModel vm )
		{
			var parameters = new LocParameterCollection();

			// Three formatters render the same ExpirationDate; each result is fixed when Convert
			// runs, and a Binding with only a Source and no Path supplies that value as is.
			var dateConverter = new DateTimeConverter { Format = DateTimeConverterFormat.Short, LowercaseFirstLetter = false };
			var timeConverter = new DateTimeConverter { Format = DateTimeConverterFormat.Time, LowercaseFirstLetter = false };
			var dateTimeConverter = new DateTimeConverter { Format = DateTimeConverterFormat.Full, LowercaseFirstLetter = false };

			parameters.Add( new LocParameter
			{
				ParamName = "Date",
				ParamSource = new Binding
				{
					Source = dateConverter.Convert( vm.ExpirationDate ).ProvideConstantStringValue(),
				},
			} );
			parameters.Add( new LocParameter
			{
				ParamName = "Time",
				ParamSource = new Binding
				{
					Source = timeConverter.Convert( vm.ExpirationDate ).ProvideConstantStringValue(),
				},
			} );
			parameters.Add( new LocParameter
			{
				ParamName = "DateTime",
				ParamSource = new Binding
				{
					Source = dateTimeConverter.Convert( vm.ExpirationDate ).ProvideConstantStringValue(),
				},
			} );
			// Unlike the date parameters, Days carries the raw RemainingDays value rather than a
			// formatted string.
			if ( vm.ShowRemainingDays )
			{
				parameters.Add( new LocParameter
				{
					ParamName = "Days",
					ParamSource = new Binding
					{
						Source = vm.RemainingDays,
					},
				} );
			}

			return parameters;
		}

		private string GetStatusKey( LicenseCheckStatusViewModel vm )
		{
			// Key is the status text plus _Today only when the license expires today and the
			// localization flags include AddsSuffixIfWeekEnds; e.g. a status rendering as Expiring
			// with both true gives Expiring_Today, and with either false just Expiring.
			return $"{vm.Status}{( vm.DoesExpireToday && vm.LocInfo.LocDifferences.HasFlag( LocDifferences.AddsSuffixIfWeekEnds ) ? ExpiresTodayPart : string.Empty )}";
		}
	}
}
