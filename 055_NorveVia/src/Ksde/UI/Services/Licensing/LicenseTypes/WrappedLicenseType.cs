/*
 * Base for license types that wrap another license type. During construction it asks
 * LicenseTypeFactory to build an inner license from the stored license info, then forwards most
 * state, dates, URL builders and unavailable-mode details to that inner object. Both constructors
 * let the base constructor run first and then call Initialize, which needs the license info the
 * base has already stored. Subclasses can change what is wrapped by overriding
 * CreateInternalLicenseType.
 */
using System;
using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Guards;
using LicenseInfo = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo;
using UnavailableLicenseModeReason = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.UnavailableLicenseModeReason;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
	public abstract class WrappedLicenseType : BaseLicenseType
	{
		/// <summary>
		/// Kept after construction so overrides of CreateInternalLicenseType can use it; Initialize
		/// sets it before the inner license is created.
		/// </summary>
		protected LicenseTypeFactory _licenseTypeFactory;

		protected WrappedLicenseType(LicenseInfo licenseInfo, 
			ProductUrlProvider productUrlProvider,
			LicenseTypeFactory licenseTypeFactory, 
			Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider, 
			LicenseStateEvaluator licenseStateEvaluator, 
			UcpService ucpService, 
			IBundleService bundleService)
			: base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
		{
			// Passes the inherited _licenseInfo field, filled by the base constructor, so both
			// constructors share one initialization path.
			Initialize(licenseTypeFactory, _licenseInfo);
		}

		protected WrappedLicenseType(BaseLicenseType licenseType, 
			ProductUrlProvider productUrlProvider,
			LicenseTypeFactory licenseTypeFactory, 
			Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider, 
			LicenseStateEvaluator licenseStateEvaluator, 
			UcpService ucpService,
			IBundleService bundleService)
			: base(licenseType, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
		{
			Initialize(licenseTypeFactory, _licenseInfo);
		}

		public BaseLicenseType InternalLicenseType { get; private set; }

		public override string LicenseDetailsUrl => InternalLicenseType.LicenseDetailsUrl;
		public override bool IsInGrace => InternalLicenseType.IsInGrace;
		public override bool IsActive => InternalLicenseType.IsActive;
		public override bool IsBlocked => InternalLicenseType.IsBlocked;
		public override bool IsXspSubscription => InternalLicenseType.IsXspSubscription;
		public override bool IsSubscription => InternalLicenseType.IsSubscription;
		public override bool HideSellingButtons => InternalLicenseType.HideSellingButtons;
		public override bool AllowSplitTunnel => InternalLicenseType.AllowSplitTunnel;
		public override int DaysTillEndOfGrace => InternalLicenseType.DaysTillEndOfGrace;
		public override int DaysTillExpiration => InternalLicenseType.DaysTillExpiration;
		public override DateTime ExpirationDate => InternalLicenseType.ExpirationDate;
		public override DateTime GracePeriodEnd => InternalLicenseType.GracePeriodEnd;

		public override string GetBuyLicenseUrl(string itemPath) => InternalLicenseType.GetBuyLicenseUrl(itemPath);
		public override string GetPurchaseUrlForAcquisitionOffer(string itemPath, string offerId, string siteId) => InternalLicenseType.GetPurchaseUrlForAcquisitionOffer(itemPath, offerId, siteId);
		public override string GetLicenseDetailsUrl(string itemPath) => InternalLicenseType.GetLicenseDetailsUrl(itemPath);
		public override string GetRenewLicenseUrl(string itemPath) => InternalLicenseType.GetRenewLicenseUrl(itemPath);

		public override UnavailableLicenseModeReason? UnavailableModeInfoReason => InternalLicenseType.UnavailableModeInfoReason;
		public override VpnProvider? UnavailableModeInfoVpnProvider => InternalLicenseType.UnavailableModeInfoVpnProvider;
		public override GuiBlockingReason? GuiBlockingReason => InternalLicenseType.GuiBlockingReason;
		/// <summary>
		/// Not forwarded: it depends on the runtime type of the inner license and is true only for
		/// a FreeLicenseType instance.
		/// </summary>
		public override bool IsFreeLicense => InternalLicenseType is FreeLicenseType;
		public override string ProviderUrl => InternalLicenseType.ProviderUrl;

		/// <summary>
		/// Compares the inner license with the argument using ==; the guard rejects a null
		/// argument.
		/// </summary>
		public bool InternalLicenseEquals(BaseLicenseType otherLicenseType)
		{
			Guard.ArgumentIsNotNull(otherLicenseType);
			return InternalLicenseType == otherLicenseType;
		}

		/// <summary>
		/// Called from the constructor, so an override runs before the derived class's constructor
		/// body and can rely only on base state and _licenseTypeFactory.
		/// </summary>
		protected virtual BaseLicenseType CreateInternalLicenseType(LicenseInfo licenseInfo)
		{
			return _licenseTypeFactory.CreateLicense(licenseInfo);
		}

		private void Initialize(LicenseTypeFactory licenseTypeFactory, LicenseInfo licenseInfo)
		{
			_licenseTypeFactory = Guard.EnsureArgumentIsNotNull(licenseTypeFactory);
			// Forwarding members read InternalLicenseType and depend on this assignment; until it
			// runs, the property is null.
			InternalLicenseType = CreateInternalLicenseType(licenseInfo);
		}
	}
}
