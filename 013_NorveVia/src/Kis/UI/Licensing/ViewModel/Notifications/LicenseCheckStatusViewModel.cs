/*
 * Builds the display data for the primary license. The constructor copies most values from the
 * primary license state, while a few properties read the active license state provider each time
 * they are accessed. Whether the expiration date and the remaining days appear in a given product
 * area depends on two things: the rebranding switches and the area flags carried by the state. The
 * constructor also picks the localized status text, the displayed license type and status, and a
 * command that opens the license learn-more link in the default browser.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.BL.Contracts.Account.Models.AdditionalInfo;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Converters;
using NorveVia.Kis.UI.Licensing.Enums;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Actions;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductSets;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Models.ProductSets;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Notifications;

public sealed class LicenseCheckStatusViewModel : BaseLicenseStatusViewModel
{
    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
    private readonly IRebrandingParameters _rebrandingParameters;
    /// <summary>
    /// These are flag sets naming the product areas where the expiration date, and below it the
    /// remaining days, may be shown; None means nowhere.
    /// </summary>
    private readonly ProductArea _expirationDateArea;
    private readonly ProductArea _remainingDaysArea;
    private readonly DetailedLicenseInfo _detailedInfo;

    /// <summary>
    /// The primary license state is guarded as non-null in the base call and again below, so a
    /// missing primary state fails before any field is assigned.
    /// </summary>
    public LicenseCheckStatusViewModel(LicenseStates licenseStates, LicenseActions actions,
        ProductArea targetArea, IActiveLicenseStateProvider activeLicenseStateProvider,
        LicenseStatusLocInfoProvider licenseStatusLocInfoProvider, IRebrandingParameters rebrandingParameters,
        IProductNameProvider productNameProvider, ProductUrlProvider urlProvider)
        : base(Guard.EnsureArgumentIsNotNull(licenseStates.PrimaryLicenseState), actions)
    {
        Guard.ArgumentIsNotNull(licenseStatusLocInfoProvider);
        Guard.ArgumentIsNotNull(productNameProvider);
        Guard.ArgumentIsNotNull(urlProvider);

        var licenseState = Guard.EnsureArgumentIsNotNull(licenseStates.PrimaryLicenseState);
        _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
        _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
        _detailedInfo = Guard.EnsureIsNotNull(licenseState.DetailedLicenseInfo);
        _expirationDateArea = licenseState.ExpirationDateArea;
        _remainingDaysArea = licenseState.RemainingDaysArea;
        // These two calls read _rebrandingParameters and both area fields, so they must stay after
        // those assignments.
        ShowExpirationDate = GetShowExpirationDate(targetArea);
        ShowRemainingDays = GetShowRemainingDays(targetArea);
        ShowAutorenewalStatus = licenseState.ShowAutorenewalStatus;
        var reservedLicenseState = licenseStates.ReservedLicenseState;
        // A missing reserved state and an explicit NoReservedLicense status both count as having
        // no reserved license.
        HasReservedLicense = reservedLicenseState is not null &&
                             reservedLicenseState.LicenseStatus != DetailedReservedLicenseStatus.NoReservedLicense;
        // This must follow the HasReservedLicense assignment. DoesExpireToday reads _detailedInfo,
        // so that field must already be set.
        LocInfo = licenseStatusLocInfoProvider.GetStatusLocInfo(Status, DoesExpireToday, HasReservedLicense);
        ProductName = productNameProvider.GetProductName();
        // KeyType reads _detailedInfo, so this also relies on the earlier assignment of that
        // field.
        DisplayedLicenseType = DisplayedLicenseTypeConverter.Convert(KeyType, licenseState.IsTrialOptOut);
        DisplayedStatus = licenseState.DisplayedStatus;
        ShouldShowHelpDialog = licenseState.ShouldShowHelp;

        // The URL is taken from urlProvider each time the command runs, not once at construction.
        OpenKbArticle = new NavigateExternalCommand(() =>
            WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.MainLicenseLearnMoreLink()));
    }

    /// <summary>
    /// Unlike the get-only snapshot properties, IsAutorenewalLicense, FamilyLicenseType and Owner
    /// go through the provider on every read and can change over the view model's life.
    /// </summary>
    public bool IsAutorenewalLicense => _activeLicenseStateProvider.IsAutorenewalLicense;
    public bool ShowAutorenewalStatus { get; }
    public bool ShowExpirationDateInAnyArea => _expirationDateArea != ProductArea.None;
    public DateTime ExpirationDate => _detailedInfo.ExpirationDate;
    public bool ShowRemainingDays { get; }
    public bool ShowExpirationDate { get; }
    /// <summary>
    /// A null remaining-day count becomes 0. DoesExpireToday is therefore true both for a license
    /// with zero days left and for one with no count at all.
    /// </summary>
    public uint RemainingDays => _detailedInfo.RemainingDays ?? 0;
    public string ProviderUrl => _detailedInfo.SubscriptionProviderUrl;
    public bool HasSubscriptionProvider => !string.IsNullOrEmpty(ProviderUrl);
    public ProtectionLevel ProtectionLevel => _detailedInfo.ProtectionLevel;
    public UpdaterLevel UpdaterLevel => _detailedInfo.UpdaterLevel;
    public bool DoesExpireToday => RemainingDays == 0;
    public InvalidReason InvalidReason => _detailedInfo.InvalidReason;
    public KeyType KeyType => _detailedInfo.KeyType;
    public bool IsTrialOptOut => _detailedInfo.IsTrialOptOut;
    public DisplayedLicenseType DisplayedLicenseType { get; }
    public DisplayedLicenseStatus DisplayedStatus { get; }
    public bool IsBeta => KeyType == KeyType.Beta;
    public StatusLocInfo LocInfo { get; }
    public bool HasReservedLicense { get; }
    public UcpAccountProfileInfo FamilyLicenseType => _activeLicenseStateProvider.UcpAccountProfileInfo;
    public bool IsSubAccount => FamilyLicenseType == UcpAccountProfileInfo.Subaccount;
    public string Owner => _activeLicenseStateProvider.LicenseOwner;
    public bool HasSubaccountUserInfo => IsSubAccount && !string.IsNullOrEmpty(Owner);
    public string ProductName { get; }
    public ICommand OpenKbArticle { get; }
    public bool ShouldShowHelpDialog { get; }

    private bool GetShowExpirationDate(ProductArea productArea)
    {
        // HasFlag is true when every bit of productArea is set in the expiration area. If the area
        // holds flags A and B, a target of A gives true, while a target of A|C gives false. A
        // target with no bits set always passes HasFlag.
        return !_rebrandingParameters.ShouldHideLicenseExpirationDate && _expirationDateArea.HasFlag(productArea);
    }

    private bool GetShowRemainingDays(ProductArea productArea)
    {
        // This applies the same rule as the expiration date, using the remaining-days switch and
        // area flags.
        return !_rebrandingParameters.ShouldHideLicenseRemainingDays && _remainingDaysArea.HasFlag(productArea);
    }
}
