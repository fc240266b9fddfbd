/*
 * Produces the localized description for a license check status, or UnsetValue when there is
 * nothing to show. The resource key starts from the status and gains suffixes chosen by the view
 * model's state, each suffix gated by a flag in its LocInfo.LocDifferences. The result is a
 * LocExtension in the LicenseStatusDescription scope carrying the remaining days and product name,
 * swapped for a LocSubscriptionExtension when the flags ask for a separate subscription
 * description.
 */
namespace NorveVia.Kis.UI.Licensing.Converters
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
	using NorveVia.Kis.UI.Services;
	using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
	using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
	using NorveVia.Kis.BL.Contracts.Account.Attributes;
	using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;

	public sealed class LicenseStatusDescriptionConverter : ResourceConverterExtension
	{
		protected override object Convert( object key )
		{
			if ( !( key is BaseLicenseStatusViewModel vm ) )
			{
				return DependencyProperty.UnsetValue;
			}

			// Any other kind of status view model is rejected with an ArgumentException rather
			// than silently skipped.
			if ( !( vm is LicenseCheckStatusViewModel licenseCheckNotification ) )
			{
				throw new ArgumentException( $"Unsupported notification viewModel: {vm.GetType()}" );
			}

			var locInfo = licenseCheckNotification.LocInfo;
			if ( locInfo.DisplayType == DisplayType.NoDescription )
			{
				return DependencyProperty.UnsetValue;
			}

			var locDifferences = locInfo.LocDifferences;
			// Suffixes are appended in a fixed order, so a sub-account expiring today with a
			// reserved license and all three flags set yields
			// {Status}_SubAccount_ExpiresToday_HasReservedLicense; a state whose flag is unset
			// adds nothing.
			var resourceKeyBuilder = new StringBuilder(
				$"{licenseCheckNotification.Status}"
			);
			if ( licenseCheckNotification.IsSubAccount
				 && locDifferences.HasFlag( LocDifferences.AddsSuffixIfPersonalAccount ) )
			{
				resourceKeyBuilder.Append( "_SubAccount" );
			}

			if ( licenseCheckNotification.DoesExpireToday
				 && locDifferences.HasFlag( LocDifferences.AddsSuffixIfWeekEnds ) )
			{
				resourceKeyBuilder.Append( "_ExpiresToday" );
			}

			if ( licenseCheckNotification.HasReservedLicense
				 && locDifferences.HasFlag( LocDifferences.AddsSuffixIfReservedLicense ) )
			{
				resourceKeyBuilder.Append( "_HasReservedLicense" );
			}

			var result = new LocExtension(
				resourceKeyBuilder.ToString(),
				Scope
			)
			{
				Params = this.GetParameters( licenseCheckNotification ),
			};

			// To right correct behavior for description display we should differentiate subscription and legacy licenses.
			if ( locDifferences.HasFlag( LocDifferences.ProvidesSeparateDescriptionIfSubscription ) )
			{
				result = new LocSubscriptionExtension(
					resourceKeyBuilder.ToString(),
					Scope
				)
				{
					Params = this.GetParameters( licenseCheckNotification ),
				};
			}

			return result;
		}

		private LocParameterCollection GetParameters( LicenseCheckStatusViewModel licenseCheckNotification )
		{
			// Both parameters are always supplied as strings, with RemainingDays formatted by
			// ToString whether or not the resource text uses it.
			var parameters = new Dictionary<string, string>
			{
				["RemainingDays"] = licenseCheckNotification.RemainingDays.ToString(),
				["ProductName"] = licenseCheckNotification.ProductName
			};

			return new LocParameterCollection( parameters );
		}

		private static string Scope = "LicenseStatusDescription";
	}
}
