/*
 * Turns a LicenseState into one of three AggregatedLicenseState values: Actual, Invalid or
 * HasWarnings. GetAggregatedLicenseState first asks the notification service for a license
 * notification. The notification decides the result only when it is not null and
 * LncsStatusValidator reports a valid status; its severity is then converted through the severity
 * map. In every other case the license-state map decides. The property applies that same
 * license-state map to the state held by the active license provider.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services.License;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services
{
	public class LicensingDescriptionProvider
	{
		private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
		private readonly LicenseNotificationService _licenseNotificationService;
		private readonly LncsStatusValidator _licenseStatusValidator;

		/// <summary>
		/// Any LicenseState not listed here, including LicenseState.Unknown, maps to
		/// AggregatedLicenseState.Actual.
		/// </summary>
		private readonly Mapper<AggregatedLicenseState, LicenseState> _aggregatedLicenseStateMap =
			new Mapper<AggregatedLicenseState, LicenseState>(AggregatedLicenseState.Actual, LicenseState.Unknown)
			{
				{AggregatedLicenseState.Actual, new []{LicenseState.Active}},
				{AggregatedLicenseState.Invalid, new []{LicenseState.TrialExpired, LicenseState.DataConsumptionExpired, LicenseState.Expired, LicenseState.Revoked, LicenseState.SubscriptionRequired}},
				{AggregatedLicenseState.HasWarnings, new []{LicenseState.Trial, LicenseState.DataConsumption, LicenseState.Commercial, LicenseState.RenewNeeded}},
			};

		/// <summary>
		/// A notification severity outside Info, Critical and Warning falls back to
		/// AggregatedLicenseState.Actual.
		/// </summary>
		private readonly Mapper<AggregatedLicenseState, IpmSeverity> _ipmSeverityMap =
			new Mapper<AggregatedLicenseState, IpmSeverity>(AggregatedLicenseState.Actual)
			{
				{AggregatedLicenseState.Actual, IpmSeverity.Info},
				{AggregatedLicenseState.Invalid, IpmSeverity.Critical },
				{AggregatedLicenseState.HasWarnings, IpmSeverity.Warning },
			};

		public AggregatedLicenseState GetAggregatedLicenseState(LicenseState licenseState)
		{
			// For example, a notification with Critical severity under a valid status yields
			// Invalid even when the license is Active. The fallback argument is evaluated on every
			// call, whether or not a notification wins.
			return _licenseNotificationService.TryGetLicenseNotificationOption()
				.If(IsOverridenByNotification)
				.LiftToNullable(n => _ipmSeverityMap.Convert((IpmSeverity) n.Severity))
				.GetValueOrDefault(GetAggregatedLicenseStateIgnoreIpm(licenseState));
		}

		public AggregatedLicenseState GetAggregatedLicenseStateIgnoreIpm(LicenseState licenseState)
		{
			return _aggregatedLicenseStateMap.Convert(licenseState);
		}
		
		public AggregatedLicenseState LicensingStatusSeverityIgnoreIpmSeverity => GetAggregatedLicenseStateIgnoreIpm(_activeLicenseStateProvider.LicenseState);
		
		/// <summary>
		/// A null notification never overrides the state, whatever the validator says.
		/// </summary>
		private bool IsOverridenByNotification(LicenseNotification licenseNotification)
		{
			return licenseNotification != null &&_licenseStatusValidator.HasValidLicenseStatus();
		}
	}
}
