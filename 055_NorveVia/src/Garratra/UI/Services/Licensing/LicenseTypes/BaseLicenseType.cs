#nullable enable
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Tables;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using LicenseInfo = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using LicenseMode = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseMode;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

public abstract class BaseLicenseType
{
    protected readonly LicenseInfo _licenseInfo;
    private readonly Lazy<ISubscriptionUrlProvider> _subscriptionUrlProvider;
    private readonly LicenseStateEvaluator _licenseStateEvaluator;
    private readonly IBundleService _bundleService;
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.License);

    protected BaseLicenseType(LicenseInfo licenseInfo, ProductUrlProvider productUrlProvider,
        Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider, LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService, IBundleService bundleService)
    {
        // Null arguments throw here, so every later member can rely on these fields being set.
        _licenseInfo = Guard.EnsureArgumentIsNotNull(licenseInfo);
        ProductUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        _subscriptionUrlProvider = Guard.EnsureArgumentIsNotNull(subscriptionUrlProvider);
        _licenseStateEvaluator = Guard.EnsureArgumentIsNotNull(licenseStateEvaluator);
        UcpService = Guard.EnsureArgumentIsNotNull(ucpService);
        _bundleService = Guard.EnsureArgumentIsNotNull(bundleService);
        // These values are captured once from licenseInfo. A later change to the info object does
        // not update them.
        LicenseMode = licenseInfo.LicenseMode;
        TrafficMode = licenseInfo.TrafficMode;
        LicenseObjectInfoOption = licenseInfo.LicenseObjectInfo;
        // A missing license object or a null IsTrialOptOut both give false; the "== true"
        // collapses the nullable flag to a plain bool.
        IsTrialOptOut = LicenseObjectInfoOption.LiftToNullable(li => li.IsTrialOptOut == true).GetValueOrDefault();
        VpnProvider = LicenseObjectInfoOption.LiftToNullable(li => li.VpnProvider);
        // When there is no unavailable-mode info, the factory yields null, so this stays null
        // rather than defaulting to a traffic mode.
        UnavailableOriginalTrafficMode =
            licenseInfo.UnavailableLicenseModeInfo.UnwrapOrCreate(() => null)?.OriginalTrafficMode;
        // The trace runs from the base constructor before any subclass constructor body, so
        // virtual members it touches must not depend on subclass fields that are not yet set. Only
        // base-set values are logged here.
        TraceGeneralLicenseInfo();
    }

    /// <summary>
    /// Copy constructor that reuses the other instance's LicenseInfo with new services; the state
    /// is recomputed only on RefreshLicenseState, not copied.
    /// </summary>
    protected BaseLicenseType(BaseLicenseType licenseType, ProductUrlProvider productUrlProvider,
        Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider, LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService, IBundleService bundleService) : this(
        Guard.EnsureArgumentIsNotNull(licenseType)._licenseInfo, productUrlProvider, subscriptionUrlProvider,
        licenseStateEvaluator, ucpService, bundleService)
    {
    }

    /// <summary>
    /// Calculated license state.
    /// </summary>
    public LicenseState LicenseState { get; private set; }

    /// <summary>
    /// Corresponding to one of purchase units. A license identifier, it is sold in the purchase process (Professional, etc).
    /// </summary>
    public virtual string LicenseId
        => LicenseObjectInfoOption.Lift(info => info.LicenseId).GetStringOrEmpty();

    /// <summary>
    /// Maximum number of simultaneous logins for single user account (always 1 for GARRATRA?).
    /// </summary>
    public uint MaximumAccounts => 1;

    /// <summary>
    /// The count of devices registered with the current license.
    /// </summary>
    public uint ActualDeviceCount
        => LicenseObjectInfoOption.LiftToNullable(info => info.ActiveDeviceCount).GetValueOrDefault();

    /// <summary>
    /// Maximum number of devices registered with the current license. Limits number of devices product can be used on.
    /// </summary>
    public uint MaxDeviceCount
        => LicenseObjectInfoOption.LiftToNullable(info => info.MaxDeviceCount).GetValueOrDefault();

    /// <summary>
    /// Whether there are other licenses in addition to current one sold for the same product and user account (this license can be excessive).
    /// </summary>
    public bool OtherLicenseExists
        => LicenseObjectInfoOption.LiftToNullable(info => info.OtherLicensesExist ?? false).GetValueOrDefault();

    /// <summary>
    /// Corresponds to BRINENO.ProductID field in the purchase software to KSC license keys correspondence.
    /// </summary>
    public uint BrinenoProductId
        => LicenseObjectInfoOption.LiftToNullable(info => info.BrinenoProductId ?? 0).GetValueOrDefault();

    /// <summary>
    /// Whether the license is activated (always true for GARRATRA?).
    /// </summary>
    public bool IsActivated
        => LicenseObjectInfoOption.LiftToNullable(info => info.IsActivated).GetValueOrDefault();

    /// <summary>
    /// Whether it is a special (opt-out) trial license.
    /// </summary>
    public bool IsTrialOptOut { get; }

    /// <summary>
    /// Whether it is a special (opt-in) trial license.
    /// </summary>
    public bool IsTrialOptIn
        => LicenseState.In(LicenseState.TrialOptInGrace,
            LicenseState.TrialOptInInvalidExpiration,
            LicenseState.TrialOptIn,
            LicenseState.TrialOptInExpireSoon,
            LicenseState.TrialOptInExpireSoon2,
            LicenseState.TrialOptInExpired);

    /// <summary>
    /// Reads the calculated LicenseState, so it is false until RefreshLicenseState has run.
    /// </summary>
    public bool IsXspDoubleLicense => LicenseState == LicenseState.XspDoubleLicense;

    /// <summary>
    /// URL to portal with details about current license. If and only if <see cref="IsLicenseDetailsUrlAvailable"/>.
    /// </summary>
    public virtual string LicenseDetailsUrl => ProductUrlProvider.GetLicenseOnPortalLink(string.Empty);

    /// <summary>
    /// Whether <see cref="LicenseDetailsUrl"/> is available.
    /// </summary>
    public virtual bool IsLicenseDetailsUrlAvailable => true;

    /// <summary>
    /// Gets url to provider management page which is fetched from license info.
    /// </summary>
    public virtual string ProviderUrl => string.Empty;

    /// <summary>
    /// Gets a value indicating whether provider url is available.
    /// </summary>
    public bool IsProviderUrlAvailable => ProviderUrl.IsNotNullOrWhiteSpace();

    /// <summary>
    /// If license is in grace period state.
    /// </summary>
    public virtual bool IsInGrace => false;

    /// <summary>
    /// If license is active.
    /// </summary>
    public virtual bool IsActive => false;

    /// <summary>
    /// If license is blocked because in another account.
    /// </summary>
    public virtual bool IsBlocked => false;

    /// <summary>
    /// If license has expired during connection and VPN was switched to limited premium mode.
    /// </summary>
    public virtual bool IsXspSubscription => false;

    /// <summary>
    /// If license is subscription license.
    /// </summary>
    public virtual bool IsSubscription => false;

    /// <summary>
    /// Whether there is no vendor (partner) selling buttons/links and their explanations (because no support, they sell
    /// only activation code, or sell links instead or maybe hide any links?). Typically only in VPN+ mode (though it
    /// may have to be Premium).
    /// </summary>
    public virtual bool HideSellingButtons => false;

    /// <summary>
    /// Indicates whether split tunneling is available in the current mode.
    /// </summary>
    public virtual bool AllowSplitTunnel => TrafficMode == TrafficMode.Premium;

    /// <summary>
    /// How many days remain until end of grace (may be negative) as calculated after activated connection (0 means today, 1 tomorrow,
    /// {-1} yesterday etc.)
    /// </summary>
    public virtual int DaysTillEndOfGrace => -1;

    /// <summary>
    /// How many days remain until license expiration (may be negative) (0 means today, 1 - tomorrow, -1 yesterday etc.).
    /// </summary>
    public virtual int DaysTillExpiration => -1;

    /// <summary>
    /// Whether license expires today (for neatness).
    /// </summary>
    public bool ExpiresToday => DaysTillExpiration == 0;

    /// <summary>
    /// License expiration date (to change to UTC). If license was expired during connection, then returns end of grace date (not to show 0 days).
    /// </summary>
    public virtual DateTime ExpirationDate => DateTime.MinValue;

    /// <summary>
    /// Date of end of grace. Useful for license different from premium as it will show countdown until GARRATRA will disconnect if license will not be renewed.
    /// </summary>
    public virtual DateTime GracePeriodEnd => DateTime.MinValue;

    public virtual UnavailableLicenseModeReason? UnavailableModeInfoReason => null;

    public virtual VpnProvider? UnavailableModeInfoVpnProvider => null;

    /// <summary>
    /// Set only in the constructor; overrides may replace the value.
    /// </summary>
    public virtual TrafficMode? UnavailableOriginalTrafficMode { get; }

    public virtual GuiBlockingReason? GuiBlockingReason => null;

    /// <summary>
    /// Decided by runtime type, so subclasses of FreeLicenseType also count as free.
    /// </summary>
    public virtual bool IsFreeLicense => this is FreeLicenseType;

    public bool IsActivationInProgressLicense => this is InActivationProcessLicenseType;

    public bool IsStubLicense => this is StubLicenseType;

    public virtual NoLicenseModeReason? NoLicenseModeReason => null;

    public virtual LicenseMode? NoLicenseInfoOriginalLicenseMode => null;

    public virtual TrafficMode? NoLicenseInfoOriginalTrafficMode => null;

    public virtual VpnProvider? NoLicenseInfoVpnProvider => null;

    public LicenseMode LicenseMode { get; }

    public TrafficMode TrafficMode { get; }

    /// <summary>
    /// The default TrafficMode (an unset or zero value) counts as limited along with VpnPlus.
    /// </summary>
    public bool IsLimitedMode => TrafficMode.In(default(TrafficMode), TrafficMode.VpnPlus);

    public VpnProvider? VpnProvider { get; }

    /// <summary>
    /// Set only through CalculateLicenseState when the provider is PartnerDownload.
    /// </summary>
    public bool IsUnsupportedProvider => LicenseState == LicenseState.UnsupportedProvider;

    /// <summary>
    /// Whether license is in grace period or has other GUI blockers
    /// </summary>
    public bool IsGuiBlocking()
    {
        // Subclasses signal blocking only by overriding GuiBlockingReason; the base always returns
        // null.
        return GuiBlockingReason != null;
    }

    protected NorveVia.UI.Framework.Eka.Optional.Option<LicenseObjectInfo> LicenseObjectInfoOption { get; }

    protected int GetRemainingDays(DateTime deadline)
    {
        // Truncates toward zero, so a deadline 1.9 days ahead gives 1 and one 0.5 days past gives
        // 0, not -1. The deadline is compared with UTC now, so it should be a UTC value.
        return (int)(deadline - DateTime.UtcNow).TotalDays;
    }

    protected ProductUrlProvider ProductUrlProvider { get; }

    protected UcpService UcpService { get; }

    /// <summary>
    /// Fully qualified because the LicenseMode property has the same name as the enum type.
    /// </summary>
    private protected bool IsUnavailable => LicenseMode == Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseMode.Unavailable;

    public virtual string GetPurchaseUrlForAcquisitionOffer(string itemPath, string offerId, string siteId)
    {
        // Both are checked before the lazy provider is created, so bad arguments throw without
        // resolving the provider.
        Guard.ArgumentIsNotNullOrWhiteSpace(itemPath);
        Guard.ArgumentIsNotNullOrWhiteSpace(offerId);

        // The first argument is passed as default; siteId is not guarded and may be null or empty.
        return _subscriptionUrlProvider.Value.GetPurchaseUrlForAcquisitionOffer(default, itemPath, offerId, siteId);
    }

    public virtual string GetBuyLicenseUrl(string itemPath)
    {
        // The guards throw on null, empty or white space input; an empty path is never passed on
        // to build a link.
        Guard.ArgumentIsNotNullOrWhiteSpace(itemPath, "itemPath must not be null or white space");

        return _subscriptionUrlProvider.Value.GetPurchaseUrl(PurchaseUrl.BuyNow, itemPath);
    }

    public virtual string GetRenewLicenseUrl(string itemPath)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(itemPath, "itemPath must not be null or white space");

        return _subscriptionUrlProvider.Value.GetPurchaseUrl(PurchaseUrl.RenewNow, itemPath);
    }

    public virtual string GetLicenseDetailsUrl(string itemPath)
    {
        // This overload requires a path, while LicenseDetailsUrl passes an empty string straight
        // to the portal link builder.
        Guard.ArgumentIsNotNullOrWhiteSpace(itemPath, "itemPath must not be null or white space");

        return ProductUrlProvider.GetLicenseOnPortalLink(itemPath);
    }


    public virtual void RefreshLicenseState()
    {
        // LicenseState keeps its default value until this runs, and the constructor does not call
        // it. So every state-based member (IsTrialOptIn, IsXspDoubleLicense, IsUnsupportedProvider
        // and the evaluator queries) reads the default until RefreshLicenseState is called.
        LicenseState = CalculateLicenseState();
    }

    /// <summary>
    /// Overrides may add type-specific details after the general line.
    /// </summary>
    public virtual void TraceLicenseInfo()
    {
        TraceGeneralLicenseInfo();
    }

    /// <summary>
    /// A missing VpnProvider is logged as "NULL" rather than an empty string.
    /// </summary>
    private void TraceGeneralLicenseInfo()
    {
        Tracer.TraceInformation($"LicenseInfo: LicenseMode={LicenseMode}, TrafficMode={TrafficMode}, " +
            $"HasLicenseInfo={LicenseObjectInfoOption.HasValue}, " +
            $"MaximumAccounts={MaximumAccounts}, MaxDeviceCount={MaxDeviceCount}, IsTrialOptOut={IsTrialOptOut}, " +
            $"IsActivated={IsActivated}, VpnProvider={VpnProvider?.ToString() ?? "NULL"}, " +
            $"type={GetType().Name}");
    }

    /// <summary>
    /// Whether license is in the state, which allow user accepting fake code received from package,
    /// installed not from Microsoft Store. This is the state where we can accept code after:
    /// - enter correct code
    /// - return license is Expired state (expired not <= 1 year)
    /// - to start activation process on license on another user device
    /// </summary>
    public bool IsEligibleForCodeActivation()
    {
        // All evaluator queries below pass the current LicenseState, so they reflect the last
        // refresh, not live license info.
        return _licenseStateEvaluator.IsEligibleForCodeActivation(LicenseState);
    }

    /// <summary>
    /// Whether license is in the state, which allow detaching it from one device to move to another one
    /// (by entering correct code).
    /// </summary>
    public bool CanDetachFromLicense()
    {
        return _licenseStateEvaluator.CanDetachFromLicense(LicenseState);
    }

    /// <summary>
    /// Whether license contains info about device count, that can be added to license
    /// (if these devices are not added already).
    /// </summary>
    public bool IsDeviceCountAvailable()
    {
        return _licenseStateEvaluator.IsDeviceCountAvailable(LicenseState);
    }

    /// <summary>
    /// Whether license is in the state, which allow deanonymization.
    /// </summary>
    public bool CanDeanonymize()
    {
        return _licenseStateEvaluator.CanDeanonymize(LicenseState);
    }

    /// <summary>
    /// Whether license object contains information about expiration date, that can be displayed in the VPN client.
    /// </summary>
    public bool IsExpirationDateAvailable()
    {
        return _licenseStateEvaluator.IsExpirationDateAvailable(LicenseState);
    }

    /// <summary>
    /// Whether license object contains information about grace period end date, that can be displayed in the VPN client.
    /// </summary>
    public bool IsEndOfGraceDateAvailable()
    {
        return _licenseStateEvaluator.IsEndOfGraceDateAvailable(LicenseState);
    }

    /// <summary>
    /// Whether license is in state, where user can wait for license state change without doing anything:
    /// - the reboot is needed, after code was imported from package, not originated from Microsoft store
    /// - on other device start activation process with Microsoft code
    /// </summary>
    public bool CanWaitForLicenseChange()
    {
        return _licenseStateEvaluator.CanWaitForLicenseChange(LicenseState);
    }

    /// <summary>
    /// Whether license allows user to manage license.
    /// </summary>
    public virtual bool CanManageLicense()
    {
        return _licenseStateEvaluator.CanManageLicense(LicenseState);
    }

    /// <summary>
    /// Whether there is state when user have "No license" license type.
    /// </summary>
    public bool IsFreeModeState()
    {
        return _licenseStateEvaluator.IsFreeModeState(LicenseState);
    }

    /// <summary>
    /// Whether there is no license or (Premium) expired state.
    /// </summary>
    public bool IsFreeState()
    {
        return _licenseStateEvaluator.IsFreeState(LicenseState);
    }

    /// <summary>
    /// Whether the license was expired. This method doesn't mean the moment, when the last
    /// license key of the current user has expired. It corresponds to the state:
    /// - Premium and expired, but not more than 1 year ago.
    /// 
    /// Otherwise, the user should contain only one "Free license"/FREE key, which we do not reference as "license", so
    /// in the SRS documents we should use e.g. "Expired or free or expired".
    /// </summary>
    public bool IsLicenseExpiredState()
    {
        return _licenseStateEvaluator.IsLicenseExpiredState(LicenseState);
    }

    public bool IsAutorenewalInfoAvailable()
    {
        return _licenseStateEvaluator.IsAutorenewalInfoAvailable(LicenseState);
    }

    public bool IsDetailsInfoAvailable()
    {
        return _licenseStateEvaluator.IsDetailsInfoAvailable(LicenseState);
    }

    public bool IsFrontlineInfoAvailable() => _licenseStateEvaluator.IsFrontlineInfoAvailable(LicenseState);

    /// <summary>
    /// A free license type whose state is anything other than FreeLicense, for example an expired
    /// paid license that fell back to free mode.
    /// </summary>
    public bool IsFreeWithLicense => IsFreeLicense && LicenseState != LicenseState.FreeLicense;

    public bool IsFreeWithoutLicense => IsFreeLicense && LicenseState == LicenseState.FreeLicense;

    public virtual bool IsSubscriptionCanceled => false;

    /// <summary>
    /// Always false here and not virtual.
    /// </summary>
    public bool SignOfInAnotherAccount => false;

    /// <summary>
    /// BrinenoProductId is 0 when there is no license object, so that value is what gets passed to the
    /// bundle check then.
    /// </summary>
    public bool IsZennonixBundled => _bundleService.IsZennonixCompatibleBrinenoProductId(BrinenoProductId);

    public override string ToString()
    {
        // VpnProvider prints as empty when null, unlike the trace line.
        return $"Type: {GetType().Name}, License mode: {LicenseMode}, State: {LicenseState}, IsActive: {IsActive}, " +
            $"InGrace: {IsInGrace}, IsActivated: {IsActivated}, VpnProvider: {VpnProvider}.";
    }

    private LicenseState CalculateLicenseState()
    {
        // A PartnerDownload provider always maps to UnsupportedProvider, and the subclass
        // calculation is never called for it. This check runs before CoreCalculateLicenseState, so
        // a subclass cannot override that outcome.
        return VpnProvider == Platform.NativeInterop.Eka.VpnClient.VpnProvider.PartnerDownload
            ? LicenseState.UnsupportedProvider
            : CoreCalculateLicenseState();
    }

    /// <summary>
    /// Called only for providers other than PartnerDownload; the result becomes LicenseState.
    /// </summary>
    protected abstract LicenseState CoreCalculateLicenseState();
}
