/*
 * Builds a read-only snapshot of one license for display from a CheckInfoT record, the optional
 * KSVLA license service and the supplied property and hint lists. The constructor computes every
 * value once, mostly through protected virtual getters that subclasses may override, and stores
 * them in get-only properties. The order of the steps matters: CheckInfo, IsKsvlaAvailable and
 * KsvlaLicenseService must be set before the getters that read them, and some derived values
 * depend on earlier ones. Subclasses set the protected-settable ShouldShow flags and commands
 * afterwards to control which sections the view displays.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using Functionality = NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SupportedFunctionality;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
	public abstract class KesLicenseInfoViewModelBase : BaseViewModel
	{
		/// <summary>
		/// The exact pair that AdjustSupportedFunctionality compares against when narrowing the
		/// list on Windows Server.
		/// </summary>
		private static readonly SupportedFunctionality[] _basicAndStandardFunctionality = [Functionality.SupportedFunctionalityBasic, Functionality.SupportedFunctionalityStandart];

		/// <summary>
		/// Virtual getters are called from this constructor, so an override runs before the
		/// subclass constructor body and cannot rely on fields that body sets.
		/// </summary>
		protected KesLicenseInfoViewModelBase(
			CheckInfoT checkInfo,
			IEnumerable<BaseLicensePropertyInfo> licenseProperties,
			IEnumerable<IKesLicenseHint> licenseHints,
			string applicationName,
			IKsvlaAvailabilityService ksvlaAvailabilityService,
			Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
		{
			Guard.ArgumentIsNotNull(licenseProperties);
			Guard.ArgumentIsNotNull(licenseHints);
			Guard.ArgumentIsNotNull(ksvlaAvailabilityService);

			// Must come before GetLicenseCount and GetSupportedFunctionality, which both branch on
			// this flag.
			IsKsvlaAvailable = ksvlaAvailabilityService.IsKsvlaAvailable;
			KsvlaLicenseService = ksvlaLicenseServiceFactory(checkInfo);
			CheckInfo = checkInfo;
			SupportedPlatforms = GetLicenseSupportedPlatforms();
			KeyType = GetKeyType();
			IsSubscription = GetIsSubscription();
			var licenseCount = GetLicenseCount();
			// A raw count of uint.MaxValue is shown as 0; IsSubscriptionOrHasUnlimitedHostsCount
			// re-reads the raw count to detect that case.
			LicenseCount = licenseCount == uint.MaxValue ? 0 : licenseCount;
			SupportedFunctionality = GetSupportedFunctionality();
			LicenseNumber = GetLicenseNumber();

			DaysTillExpiration = GetDaysTillExpiration();

			SubscriptionExpirationDate = GetSubscriptionExpirationDate();
			SubscriptionExpirationDateType = GetSubscriptionExpirationDateType();

			// DaysSpent needs both DaysLifespan and DaysTillExpiration, so those must be set
			// first. For example, a LifeSpan of 364 gives DaysLifespan 365; with 100 days left
			// DaysSpent is 265, and with -3 (already expired) DaysSpent is the full 365.
			DaysLifespan = GetDaysLifespan();
			DaysSpent = DaysTillExpiration >= 0
					? (uint)((DaysLifespan - DaysTillExpiration))
					: DaysLifespan;

			// GetExpirationDate reads SubscriptionExpirationDate for subscriptions, so it must run
			// after that property is set.
			ActivationDate = GetActivationDate();
			ExpirationDate = GetExpirationDate();

			LicenseProperties = new BulkObservableCollection<BaseLicensePropertyInfo>(licenseProperties);
			HasLicenseProperties = LicenseProperties.Any();

			LicenseHints = new BulkObservableCollection<IKesLicenseHint>(licenseHints);
			HasLicenseHints = LicenseHints.Any();

			// GetSeverity reads LicenseHints, so it must run after the hint collection is built.
			Severity = GetSeverity();

			// The SKU-based name takes priority; otherwise the passed name is used, and a null or
			// empty one becomes string.Empty, so ApplicationName is never null.
			var applicationNameNotFinal = ApplicationNameBySkuProvider.GetApplicationName(CheckInfo);
			ApplicationName = applicationNameNotFinal.IsNotNullOrEmpty()
					? applicationNameNotFinal
					: (applicationName.IsNotNullOrEmpty() ? applicationName : string.Empty);
		}

		public string ApplicationName { get; }

		public bool ApplicationNameIsKnown => !string.IsNullOrEmpty(ApplicationName);

		public KesLicenseCommand[] LicenseCommands { get; protected set; } = [];

		public bool ShouldShowCommandPanel { get; protected set; } = true;

		public Severity Severity { get; }

		public KesLicenseSupportedPlatforms SupportedPlatforms { get; }
		
		public KeyType KeyType { get; }

		public bool IsSubscription { get; }

		public uint LicenseCount { get; }

		public ICollection<SupportedFunctionality> SupportedFunctionality { get; }

		public string LicenseNumber { get; }

		public int DaysTillExpiration { get; }

		public bool ExpiresToday => DaysTillExpiration == 0;

		public bool ShouldShowDaysTillExpiration { get; protected set; }

		public DateTime SubscriptionExpirationDate { get; }

		public SubscriptionExpirationDateType SubscriptionExpirationDateType { get; }

		public bool ShouldShowSubscriptionExpirationDate { get; protected set; }

		public uint DaysSpent { get; }

		public uint DaysLifespan { get; }

		public bool ShouldShowLicenseProgress { get; protected set; }

		public DateTime ActivationDate { get; }

		public DateTime ExpirationDate { get; }

		public bool ShouldShowLicensePeriod { get; protected set; }

		public BulkObservableCollection<BaseLicensePropertyInfo> LicenseProperties { get; }

		public bool HasLicenseProperties { get; }

		public BulkObservableCollection<IKesLicenseHint> LicenseHints { get; }

		public bool HasLicenseHints { get; }

		public KesLicenseCommand LicenseCommand { get; protected set; }

		public bool ShouldShowLicenseCommandButton { get; protected set; }

		public bool ShouldShowLicenseCommandsButton { get; protected set; }

		public bool IsPpuSubscription { get; protected set; }

		public bool IsKsvlaAvailable { get; protected set; }

		/// <summary>
		/// True only when the command panel is shown and at least one section above it is visible:
		/// properties, hints, days left, subscription end date, progress or license period.
		/// </summary>
		public bool ShouldShowBottomSeparator =>
				ShouldShowCommandPanel && ((HasLicenseProperties || HasLicenseHints
			|| ShouldShowDaysTillExpiration
			|| ShouldShowSubscriptionExpirationDate
			|| ShouldShowLicenseProgress) || ShouldShowLicensePeriod);

		public IKsvlaLicenseService KsvlaLicenseService { get; }

		/// <summary>
		/// Calls GetLicenseCount again because LicenseCount has already turned uint.MaxValue into
		/// 0.
		/// </summary>
		public bool IsSubscriptionOrHasUnlimitedHostsCount => IsSubscription || GetLicenseCount() == uint.MaxValue;

		public abstract KesLicenseInfoType Type { get; }

		public abstract bool IsPrimary { get; }

		protected CheckInfoT CheckInfo { get; }

		public void TraceLicensePropertiesAndHints()
		{
			// GetDescription defaults to the runtime type name, so each trace line identifies the
			// concrete subclass.
			KesLicensingTracer.TraceLicenseProperties($"{GetDescription()} - showing {LicenseProperties.Count} license properties:", LicenseProperties);
			KesLicensingTracer.TraceLicenseHints($"{GetDescription()} - showing {LicenseHints.Count} license hints:", LicenseHints);
		}

		protected virtual string GetDescription()
		{
			return GetType().Name;
		}

		protected virtual KesLicenseSupportedPlatforms GetLicenseSupportedPlatforms()
		{
			return KesLicensingHelper.GetLicenseSupportedPlatforms(CheckInfo.KeyInfo);
		}

		protected virtual bool GetIsSubscription()
		{
			return CheckInfo.IsSubscription();
		}

		protected virtual KeyType GetKeyType()
		{
			return CheckInfo.KeyInfo.Type;
		}

		protected virtual ICollection<SupportedFunctionality> GetSupportedFunctionality()
		{
			return AdjustSupportedFunctionality(CheckInfo.SupportedFunctionality);
		}

		/// <summary>
		/// With KSVLA available, the count comes from the KSVLA service rather than the key info.
		/// </summary>
		protected virtual uint GetLicenseCount() =>
			IsKsvlaAvailable ? KsvlaLicenseService.LicenseUnitCount : CheckInfo.KeyInfo.LicenseCount;

		protected virtual bool ShouldShowLicenseNumber => true;

		protected virtual string GetLicenseNumber()
		{
			return KesLicensingHelper.GetLicenseNumber(CheckInfo.KeyInfo);
		}

		protected virtual int GetDaysTillExpiration()
		{
			return CheckInfo.DaysTillLicenseExpiration;
		}

		protected virtual DateTime GetSubscriptionExpirationDate()
		{
			return CheckInfo.SubscriptionCheckInfo.SubscriptionExpirationDate.ToLocalTimeSafe(true);
		}

		protected virtual DateTime GetActivationDate()
		{
			return CheckInfo.LicenseInstallation.ToLocalTimeSafe(true);
		}

		protected virtual DateTime GetExpirationDate()
		{
			return CheckInfo.IsSubscription() ? SubscriptionExpirationDate : CheckInfo.LicenseExpiration.ToLocalTimeSafe(true);
		}

		protected virtual uint GetDaysLifespan() => CheckInfo.KeyInfo.LifeSpan + 1;

		protected virtual SubscriptionExpirationDateType GetSubscriptionExpirationDateType() => CheckInfo.KeyInfo.SubscriptionInfo.EndDateType;

		/// <summary>
		/// Returns the highest hint severity. The empty check is needed because Max throws on an
		/// empty sequence, so no hints yields the default Severity.
		/// </summary>
		private Severity GetSeverity() => !LicenseHints.Any() ? default(Severity) : LicenseHints.Max(hint => hint.Severity);

		private ICollection<SupportedFunctionality> AdjustSupportedFunctionality(ICollection<SupportedFunctionality> supportedFunctionalities)
		{
			// On Windows Server without KSVLA, a set of exactly Basic and Standard is reduced to
			// Basic alone. The count check rules out larger sets that merely contain both. For
			// example, [Basic, Standard] becomes [Basic], while [Basic, Standard, KeyWitness]
			// falls through.
			if (OperatingSystemInfo.IsWindowsServer && !IsKsvlaAvailable)
			{
				var isBasicAndStandardOnly = supportedFunctionalities.Count == 2
						&& _basicAndStandardFunctionality.All(supportedFunctionalities.Contains);
				if (isBasicAndStandardOnly)
				{
					return [Functionality.SupportedFunctionalityBasic];
				}
			}

			// Works on a copy so the caller's collection is not modified.
			var list = supportedFunctionalities.ToList();
			int index = -1;
			// For Tier 1 licenses without the cloud management center, the first ManagementConsole
			// entry is replaced in place by EnterpriseConsole, which keeps its position in the
			// list.
			if (CheckInfo.IsTier1() &&
				!CheckInfo.HasSupportedFunctionality(Functionality.CloudInfrastructureManagementCenter) &&
				(index = list.IndexOf(Functionality.ManagementConsole)) != -1)
			{
				list[index] = Functionality.EnterpriseConsole;
			}

			// List.Remove drops only the first KeyWitness entry.
			if (list.Contains(Functionality.KeyWitness))
			{
				list.Remove(Functionality.KeyWitness);
			}

			return list;
		}
	}
}
