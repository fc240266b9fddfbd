/*
 * Builds an InternalLicenseState snapshot from the license check info returned by the license
 * provider and from the current product states, and rebuilds it when either source reports a
 * change. GetInternalLicenseState copies the protection and updater levels first. When a license
 * is present it then copies the common key data and takes the subscription or non-subscription
 * branch; each branch maps product states from its own list to a LicenseState. The
 * preinstalled-code overlay is applied last. Both change events lead to OnLicenseStateChanged,
 * which recomputes on the UI executor and publishes only a snapshot that differs from the current
 * one.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Licensing;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using CommonSubscriptionStatus = NorveVia.Platform.NativeInterop.Eka.Bl.SubscriptionStatus;
using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;
using Executers = NorveVia.UI.Framework.Threading.Executing.Executers;

namespace NorveVia.Kis.UI.Services.License;

public class InternalLicenseStateProvider : IInternalLicenseStateProvider
{
  /// <summary>
  /// Количество устройств для неабонементных лицензий
  /// </summary>
  public const uint MaxDeviceCountForNonAbLicense = uint.MaxValue;

  private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

  /// <summary>
  /// The factory runs on the first Value access. For this field that is the constructor's initial
  /// GetInternalLicenseState call.
  /// </summary>
  private readonly Lazy<ILicenseInfoProvider> _licenseProvider;
  /// <summary>
  /// Only resolved when one of the preinstalled-code product states is present, so the provider is
  /// never created for licenses that don't need it.
  /// </summary>
  private readonly Lazy<IPreinstalledCodeInfoProvider> _preinstalledCodeProvider;

  private readonly ProductStatesProvider _productStateProvider;
  private readonly LicenseChangedEventsSubscription _licenseEventSubscription;

  public InternalLicenseStateProvider(
    Func<ILicenseInfoProvider> licenseProvider,
    ProductStatesProvider productStateProvider, 
    LicenseChangedEventsSubscription licenseEventSubscription,
    Func<IPreinstalledCodeInfoProvider> preinstalledCodeProvider)
  {
    Guard.ArgumentIsNotNull(licenseProvider);
    Guard.ArgumentIsNotNull(productStateProvider);
    Guard.ArgumentIsNotNull(preinstalledCodeProvider);
    Guard.ArgumentIsNotNull(licenseEventSubscription);

    _licenseProvider = new Lazy<ILicenseInfoProvider>(licenseProvider);
    _preinstalledCodeProvider = new Lazy<IPreinstalledCodeInfoProvider>(preinstalledCodeProvider);
    _productStateProvider = productStateProvider;

    _licenseEventSubscription = licenseEventSubscription;

    // The handlers are attached before the first snapshot is built. Both this handler and the
    // license event end up in OnLicenseStateChanged.
    _productStateProvider.ProductStateChanged += (_, _) => OnProductStateChanged();
    _licenseEventSubscription.OnProductLicenseChangedEvent += OnLicenseChanged;

    // The first snapshot is built synchronously on the constructing thread. Later snapshots are
    // built inside the UI executor callback.
    InternalLicenseState = GetInternalLicenseState();
  }

  /// <summary>
  /// Replaced only by the constructor and by the UI callback in OnLicenseStateChanged, never
  /// mutated in place here.
  /// </summary>
  public InternalLicenseState InternalLicenseState { get; private set; }

  /// <summary>
  /// True only for a subscription whose status is Canceled while the license is invalid as
  /// NotActivatedLicense. The flag keeps its default when there is no license or the license is not
  /// a subscription.
  /// </summary>
  public bool IsSoftCancelledSubscription => InternalLicenseState.IsSoftCancelledSubscription;

  public event EventHandler InternalLicenseStateChanged;
  
  /// <summary>
  /// Steps run in a fixed order: levels, common key info, branch-specific info, grace and downgrade
  /// days, then preinstalled code. Later steps read fields that earlier steps set (KeyType,
  /// BrinenoUnboundReason, LicenseState) and may overwrite them.
  /// </summary>
  private InternalLicenseState GetInternalLicenseState()
  {
    var internalLicenseState = new InternalLicenseState();

    var licenseInfo = (CheckInfo)_licenseProvider.Value.GetLicenseInfo().DeepCopyEkaStruct();

    Trace.TraceInformation($"License: {licenseInfo.KeyInfo.Type}, key: {licenseInfo.InvalidReason}, updater: {licenseInfo.UpdaterLevel}, protection:={licenseInfo.ProtectionLevel}, subscriptionStatus: {licenseInfo.SubscriptionStatus}");

    ParseProtectionAndUpdaterLevels(licenseInfo, internalLicenseState);

    // Without a license only the levels and the preinstalled-code overlay are filled, so
    // LicenseState stays at its initial value unless a preinstalled state replaces it.
    if (licenseInfo.HasLicense())
    {
      ParseCommonKeyInfo(licenseInfo, internalLicenseState);

      if (licenseInfo.IsSubscriptionLicense())
      {
        // Must be set before ParseSubscriptionKeyInfo, which reads SubscriptionStatus to pick the
        // remaining-days source and to derive the license state by status.
        internalLicenseState.SubscriptionStatus = licenseInfo.SubscriptionStatus;
        internalLicenseState.IsSoftCancelledSubscription =
          internalLicenseState.SubscriptionStatus == CommonSubscriptionStatus.Canceled &&
          licenseInfo.InvalidReason == InvalidReason.NotActivatedLicense;

        Trace.TraceInformation($"SubscriptionStatus: {internalLicenseState.SubscriptionStatus}");

        ParseSubscriptionKeyInfo(licenseInfo, internalLicenseState);
      }
      else
      {
        ParseNonSubscriptionKeyInfo(licenseInfo, internalLicenseState);
      }

      // Runs after the branch parsers, so a successful Grace lookup overrides the
      // GraceRemainingDays that the subscription branch copied from SubscriptionCheckInfo. When
      // the lookup fails, that earlier value stays.
      if (licenseInfo.TryGetRemainingDays(LicenseSpecialMode.Grace, out var value))
      {
        internalLicenseState.GraceRemainingDays = value;
      }

      internalLicenseState.DowngradeRemainingDays = licenseInfo.GetRemainingDays(LicenseSpecialMode.Downgrade);
    }

    // Runs with or without a license, and can replace LicenseProductStates and LicenseState set by
    // the branches above.
    FillPreinstalledCodeInfo(internalLicenseState);

    return internalLicenseState;
  }

  private static void ParseProtectionAndUpdaterLevels(CheckInfo licenseInfo, InternalLicenseState internalLicenseState)
  {
    internalLicenseState.UpdaterLevel = licenseInfo.UpdaterLevel;
    internalLicenseState.ProtectionLevel = licenseInfo.ProtectionLevel;
  }

  /// <summary>
  /// Fills the fields shared by every license type. BrinenoUnboundReason, KeyType, IsXsp and
  /// IsTrialOptOut are set here because the later state mapping reads them.
  /// </summary>
  private static void ParseCommonKeyInfo(CheckInfo licenseInfo, InternalLicenseState internalLicenseState)
  {
    var licenseCountRawValue = licenseInfo.KeyInfo.LicenseCount;
    // The raw uint count is clamped into int range and then stored as uint again. For example, a
    // raw 4294967295 becomes 2147483647 in LicensePcCount.
    var licenseCount = UintToSupportedPcCountRange(licenseCountRawValue);

    internalLicenseState.LicensePcCount = (uint)licenseCount;

    internalLicenseState.KeyType = licenseInfo.KeyInfo.Type;
    // Unspecified-kind times are taken as UTC before conversion. Activation and installation dates
    // both come from LicenseInstallation.
    internalLicenseState.ActivationDate = licenseInfo.LicenseInstallation.ToLocalTimeSafe(treatUnspecifiedAsUtc: true);
    internalLicenseState.InstallationDate = internalLicenseState.ActivationDate;
    internalLicenseState.ActivationStoringDate = licenseInfo.ActivationStoringDate.ToLocalTimeSafe(treatUnspecifiedAsUtc: true);
    internalLicenseState.LicenseId = licenseInfo.KeyInfo.Id;
    internalLicenseState.ProviderUrl = licenseInfo.KeyInfo.SubscriptionInfo.ProviderUrl;
    internalLicenseState.LicenseInvalidReason = licenseInfo.InvalidReason;
    internalLicenseState.CreationDate = licenseInfo.KeyInfo.CreateDate;
    internalLicenseState.CustomerName = licenseInfo.KeyInfo.CustomerInfoDetailed.Name;
    internalLicenseState.PartnerName = licenseInfo.KeyInfo.PartnerName;
    internalLicenseState.PartnerCountry = licenseInfo.KeyInfo.PartnerCountry;
    internalLicenseState.KeySerial = licenseInfo.KeyInfo.Id.KeyId.SerialNumber;
    // The unbound reason integer is cast straight to LicensingUnboundReason with no range check,
    // so an unknown value passes through as an undefined enum value.
    internalLicenseState.BrinenoUnboundReason = (LicensingUnboundReason)(int)licenseInfo.KeyInfo.BrinenoBindingInfo.UnboundReasonInteger;
    internalLicenseState.DaysTillExpiration = licenseInfo.DaysTillLicenseExpiration;
    internalLicenseState.LicUsageDays = (int)licenseInfo.LicenseUsageDays;
    internalLicenseState.LicenseAppId = licenseInfo.KeyInfo.AppId;
    internalLicenseState.IsAccountBased = licenseInfo.KeyInfo.IsAccountBased;
    internalLicenseState.TierId = licenseInfo.ProductTierId;
    internalLicenseState.IsTrialOptOut = licenseInfo.IsTrialOptOut();
    internalLicenseState.IsXsp = licenseInfo.IsXsp();

    // Account-based licenses take device counts from the activation slots. Other licenses derive
    // them from the license count.
    if (licenseInfo.KeyInfo.IsAccountBased)
    {
      internalLicenseState.CurrentNumberOfDevices = licenseInfo.KeyInfo.ActivationSlots.NumberOfOccupiedSlots;
      int count = licenseInfo.KeyInfo.ActivationSlots.MaximumPossibleNumberOfSlots;
      // A negative maximum slot count is stored as 0.
      internalLicenseState.MaximumNumberOfDevices = count < 0 ? 0 : count;
    }
    else
    {
      // The comparison uses the raw value, not the clamped one, because clamping turns
      // uint.MaxValue into int.MaxValue.
      internalLicenseState.IsUnlimitedDevicesCount = licenseCountRawValue == MaxDeviceCountForNonAbLicense;
      internalLicenseState.MaximumNumberOfDevices = licenseCount;
      // A license with a raw count of 0 or with unlimited devices reports 0 devices in use; any
      // other count reports 1. For example, raw 5 gives a maximum of 5 and a current count of 1.
      internalLicenseState.CurrentNumberOfDevices 
        = licenseCountRawValue == 0 || internalLicenseState.IsUnlimitedDevicesCount
          ? 0 
          : (uint)1;
    }

    if (licenseInfo.KeyInfo.SaasInfo is not null)
    {
      internalLicenseState.SaasTier = licenseInfo.KeyInfo.SaasInfo.Tier;
    }

    Trace.TraceInformation($"Parse license info: BrinenoUnboundReason: {internalLicenseState.BrinenoUnboundReason}");
  }

  /// <summary>
  /// Values from int.MaxValue upward are logged and returned as int.MaxValue; smaller values cast
  /// unchanged. For example, 10 stays 10, and 3000000000 becomes 2147483647.
  /// </summary>
  private static int UintToSupportedPcCountRange(uint value)
  {
    if (value >= int.MaxValue)
    {
      Trace.TraceWarning($"Lisense count has out of range value {value:X}. Use int max.");
      return int.MaxValue;
    }

    return (int)value;
  }

  /// <summary>
  /// Runs after ParseCommonKeyInfo and after SubscriptionStatus is set. The license state is
  /// derived first and the subscription details are filled afterwards.
  /// </summary>
  private void ParseSubscriptionKeyInfo(CheckInfo licenseInfo, InternalLicenseState internalLicenseState)
  {
    FillSubscriptionLicenseState(internalLicenseState);

    // In grace the remaining days count down to the end of grace, otherwise to the subscription
    // expiration.
    internalLicenseState.RemainingDaysCount = internalLicenseState.SubscriptionStatus == CommonSubscriptionStatus.InGrace
      ? licenseInfo.SubscriptionCheckInfo.DaysTillGraceExpiration
      : licenseInfo.SubscriptionCheckInfo.DaysTillExpiration;

    internalLicenseState.ExpirationDate = licenseInfo
      .SubscriptionCheckInfo
      .SubscriptionExpirationDate
      .ToLocalTimeSafe(treatUnspecifiedAsUtc: true);

    internalLicenseState.LifespanInDays = null;
    // Ticket ids are stored upper-cased only for ticket-format keys; other formats get empty
    // strings.
    internalLicenseState.TicketSequenceId = licenseInfo.KeyInfo.Id.Format == LicenseFormat.Ticket
      ? licenseInfo.KeyInfo.Id.TicketId.SequenceId.ToString().ToUpper()
      : string.Empty;
    internalLicenseState.TicketId = licenseInfo.KeyInfo.Id.Format == LicenseFormat.Ticket
      ? licenseInfo.KeyInfo.Id.TicketId.Id.ToString().ToUpper()
      : string.Empty;
    internalLicenseState.SubscriptionToleranceDays = licenseInfo.KeyInfo.SubscriptionInfo.GraceTerm;

    // The key or ticket is final only when the subscription ends with its final period and the
    // key's UTC expiration reaches or passes the subscription expiration date.
    internalLicenseState.CurrentSubscriptionKeyOrTicket.IsFinal =
            licenseInfo.KeyInfo.SubscriptionInfo.EndDateType == SubscriptionExpirationDateType.ForFinalPeriod &&
            licenseInfo.KeyInfo.ExpirationDateTimeUTC >= licenseInfo.SubscriptionCheckInfo.SubscriptionExpirationDate;
    ParseKeyOrTicketValidityPeriod(licenseInfo, internalLicenseState);

    internalLicenseState.SubscriptionState = licenseInfo.KeyInfo.SubscriptionInfo.State;
    internalLicenseState.SubscriptionStateReason = licenseInfo.KeyInfo.SubscriptionInfo.StateReason;
    internalLicenseState.GraceRemainingDays = licenseInfo.SubscriptionCheckInfo.DaysTillGraceExpiration;
  }

  private void ParseNonSubscriptionKeyInfo(CheckInfo licenseInfo, InternalLicenseState internalLicenseState)
  {
    internalLicenseState.SubscriptionStatus = CommonSubscriptionStatus.NotPresent;
    FillNonSubscriptionLicenseState(internalLicenseState);

    internalLicenseState.RemainingDaysCount = (uint)licenseInfo.DaysTillLicenseExpiration;
    internalLicenseState.ExpirationDate = licenseInfo.LicenseExpiration.ToLocalTimeSafe(treatUnspecifiedAsUtc: true);
    internalLicenseState.LifespanInDays = licenseInfo.KeyInfo.LifeSpan;

    internalLicenseState.TicketSequenceId =
      licenseInfo.KeyInfo.Id.TicketId.SequenceId.ToString().ToUpper();
    internalLicenseState.TicketId = licenseInfo.KeyInfo.Id.TicketId.Id.ToString().ToUpper();
    internalLicenseState.SubscriptionToleranceDays = 0;

    if (licenseInfo.KeyInfo.Id.Format == LicenseFormat.Ticket)
    {
      ParseKeyOrTicketValidityPeriod(licenseInfo, internalLicenseState);

      internalLicenseState.CurrentSubscriptionKeyOrTicket.IsFinal =
              licenseInfo.KeyInfo.ExpirationDate >= licenseInfo.LicenseExpiration;
    }
    else
    {
      internalLicenseState.CurrentSubscriptionKeyOrTicket.Clear();
    }
  }

  private static void ParseKeyOrTicketValidityPeriod(CheckInfo licenseInfo, InternalLicenseState internalLicenseState)
  {
    internalLicenseState.CurrentSubscriptionKeyOrTicket.CreationDate =
            licenseInfo.KeyInfo.CreateDate;
    internalLicenseState.CurrentSubscriptionKeyOrTicket.ExpirationDate =
            licenseInfo.KeyInfo.ExpirationDate;
  }

  /// <summary>
  /// Intersect keeps the order of ProductStates and drops duplicates. Element 0 is therefore the
  /// first matching state in the provider's order, which the trace treats as the most important.
  /// </summary>
  private void FillSubscriptionLicenseState(InternalLicenseState internalLicenseState)
  {
    var subscriptionStates = new[]
      {
        ProductState.MajorIssueGracePeriod,
        ProductState.MinorIssueGracePeriod,
        ProductState.NoIssueGracePeriod,
        ProductState.IncorrectSubscriptionServiceCertificate,
        ProductState.CantCheckSubscriptionServiceCertificate,
        ProductState.SubscriptionServiceCertificateExpired,
        ProductState.SubscriptionServiceCertificateNotYetStarted,
        ProductState.SubscriptionServiceCertificateNotAvailable,
        ProductState.SubscriptionServiceCertificateRevoked,
        ProductState.SubscriptionServiceCertificateRevokedHardly, 
        ProductState.SubscriptionServiceCertificateRevokedSoftly
      };

    internalLicenseState.LicenseProductStates = _productStateProvider
      .ProductStates
      .Intersect(subscriptionStates)
      .ToArray();

    if (internalLicenseState.LicenseProductStates.Any())
    {
      var key = internalLicenseState.LicenseProductStates[0];

      Trace.TraceInformation($"Most important product state about active subscription: {key}");

      // Uses the BrinenoUnboundReason set earlier in ParseCommonKeyInfo, so that call must stay
      // first.
      internalLicenseState.LicenseState = key.SubscriptionStateToLicenseState(
        internalLicenseState.BrinenoUnboundReason);
    }
    else
    {
      // With no matching product state, the state is derived from the subscription status alone.
      FillSubscriptionLicenseStateByStatus(internalLicenseState);

      // Holds one default-valued element, so index 0 still exists for readers of
      // LicenseProductStates.
      internalLicenseState.LicenseProductStates = new ProductState[1];
    }

    Trace.TraceInformation($"Subscription state: {internalLicenseState.LicenseState}");
  }

  /// <summary>
  /// An Expired state reason on a non-XSP license takes priority over SubscriptionStatus; trial
  /// opt-out selects the dedicated expired state.
  /// </summary>
  private static void FillSubscriptionLicenseStateByStatus(InternalLicenseState internalLicenseState)
  {
    if (internalLicenseState.SubscriptionStateReason == SubscriptionStateReason.Expired
        && !internalLicenseState.IsXsp)
    {
      internalLicenseState.LicenseState 
        = internalLicenseState.IsTrialOptOut 
            ? LicenseState.SubscriptionExpiredByNewKeyWithTrialOptOut 
            : LicenseState.SubscriptionExpired;
      return;
    }

    switch (internalLicenseState.SubscriptionStatus)
    {
      case CommonSubscriptionStatus.Active:
        internalLicenseState.LicenseState 
          = LicenseState.Active;
        break;

      case CommonSubscriptionStatus.Canceled:
        internalLicenseState.LicenseState
          = LicenseState.SubscriptionNotActivated;
        break;

      case CommonSubscriptionStatus.NotActivated:
      case CommonSubscriptionStatus.Expired:
      case CommonSubscriptionStatus.AccountBlocked:
        internalLicenseState.LicenseState
          = LicenseState.NotLicensed;
        break;

      case CommonSubscriptionStatus.InGrace:
        internalLicenseState.LicenseState
          = LicenseState.InGraceMode;
        break;

      case CommonSubscriptionStatus.NotBound:
        internalLicenseState.LicenseState
          = LicenseState.NotBound;
        break;

      case CommonSubscriptionStatus.BrokenSrvCrt:
      case CommonSubscriptionStatus.ClaSrvCrtProblem:
      case CommonSubscriptionStatus.IncorrectSubscriptionCrt:
      case CommonSubscriptionStatus.BindingError:
        internalLicenseState.LicenseState
          = LicenseState.SubscriptionsSrvCertificateProblem;
        break;

      // NotPresent has no subscription meaning here. It and any unlisted status throw, which
      // propagates out of GetInternalLicenseState into the constructor or the UI callback.
      case CommonSubscriptionStatus.NotPresent:
      default:
        throw new UnexpectedValueException(internalLicenseState.SubscriptionStatus);
    }
  }

  /// <summary>
  /// Product states from this list override LicenseProductStates even if a branch already filled
  /// them. The masked activation code is only read when such a state exists.
  /// </summary>
  private void FillPreinstalledCodeInfo(InternalLicenseState internalLicenseState)
  {
    var preinstalledStates = new[]
    {
      ProductState.LicenseAbsent,
      ProductState.LicenseInvalidByKeyError,
      ProductState.SoftInvalidKey,
      ProductState.SoftInvalidKeyMarketing
    };

    var installedProductStates = _productStateProvider
      .ProductStates
      .Intersect(preinstalledStates)
      .ToArray();

    if (installedProductStates.Any())
    {
      internalLicenseState.LicenseProductStates = installedProductStates;

      Trace.TraceInformation($"Most important product state about preinstalled code: {installedProductStates[0]}");

      // The first matching state in the provider's order decides the preinstalled-code state.
      internalLicenseState.PreinstalledCodeLicenseState = installedProductStates[0].AbsentLicenseToLicenseState();

      // The preinstalled-code state becomes the overall LicenseState only while LicenseState is
      // still Absent, the state a new snapshot starts with. A state derived from the key is left untouched.
      if (internalLicenseState.LicenseState == LicenseState.Absent)
      {
        internalLicenseState.LicenseState = internalLicenseState.PreinstalledCodeLicenseState;
      }

      // Touches the lazy preinstalled-code provider for the first time here, creating it on
      // demand.
      internalLicenseState.MaskedPreinstalledActivationCode = _preinstalledCodeProvider.Value
                                                                                       .GetDecryptedPreinstalledCode()
                                                                                       .GetMaskedActivationCode();
    }
  }
  
  /// <summary>
  /// Same intersect-and-take-first scheme as the subscription branch, with a list of
  /// non-subscription certificate, compatibility and expiration states.
  /// </summary>
  private void FillNonSubscriptionLicenseState(InternalLicenseState internalLicenseState)
  {
    var licenseStates = new[]
    {
      ProductState.MajorIssueGracePeriod,
      ProductState.MinorIssueGracePeriod,
      ProductState.NoIssueGracePeriod,
      ProductState.NonSubscriptionServiceCertificateExpired,
      ProductState.NonSubscriptionServiceCertificateRevokedSoftly,
      ProductState.NonSubscriptionServiceCertificateRevokedHardly,
      ProductState.NonSubscriptionServiceCertificateNotAvailable,
      ProductState.NonSubscriptionServiceCertificateRevoked,
      ProductState.NonSubscriptionServiceCertificateNotYetStarted,
      ProductState.NonSubscriptionServiceCertificateLifetime,
      ProductState.NonSubscriptionServiceCertificateDataSingle,
      ProductState.NonSubscriptionServiceCertificateIncorrect,
      ProductState.NonSubscriptionServiceCertificateNotVerified,
      ProductState.NonSubscriptionServiceCertificateProblem,
      ProductState.IncompatibleCertificates,
      ProductState.OsVersionNotSupported,
      ProductState.LicenseExpired
    };

    internalLicenseState.LicenseProductStates = _productStateProvider
      .ProductStates
      .Intersect(licenseStates)
      .ToArray();

    if (internalLicenseState.LicenseProductStates.Any())
    {
      var key = internalLicenseState.LicenseProductStates[0];

      Trace.TraceInformation($"Most important product state about active license: {key}");

      // Reads KeyType and BrinenoUnboundReason, both filled in ParseCommonKeyInfo before this
      // branch runs.
      internalLicenseState.LicenseState 
        = key.NonSubscriptionStateToLicenseState(
          internalLicenseState.KeyType,
          internalLicenseState.BrinenoUnboundReason);
    }
    else
    {
      // Without a matching product state a non-subscription license is NotLicensed, and the
      // product state array again holds a single default element.
      internalLicenseState.LicenseState 
        = LicenseState.NotLicensed;

      internalLicenseState.LicenseProductStates 
        = new ProductState[1];
    }

    Trace.TraceInformation($"License state: {internalLicenseState.LicenseState}");
  }

  private void OnProductStateChanged()
  {
    Trace.TraceInformation("OnProductStateChanged called");
    OnLicenseStateChanged();
  }

  /// <summary>
  /// The snapshot is rebuilt inside the UI executor callback, so InternalLicenseState is replaced
  /// and the event is raised from there rather than from the thread that raised the change.
  /// </summary>
  private void OnLicenseStateChanged()
  {
    Executers.InUiAsync(() =>
    {
      var internalLicenseState = GetInternalLicenseState();
      // When Equals reports the new snapshot equal to the current one, nothing is stored and no
      // event is raised. Repeated notifications with unchanged data stay silent.
      if (InternalLicenseState is not null && internalLicenseState.Equals(InternalLicenseState))
      {
        return;
      }

      InternalLicenseState = internalLicenseState;

      Trace.TraceInformation($"Active license state changed to {InternalLicenseState.LicenseState}");
      
      InternalLicenseStateChanged?.Invoke(this, EventArgs.Empty);
    });
  }

  /// <summary>
  /// Both check infos are ignored; the snapshot is rebuilt from the provider instead.
  /// </summary>
  private void OnLicenseChanged(CheckInfo info, CheckInfo prevInfo)
  {
    Trace.TraceInformation("OnLicenseChanged called");
    OnLicenseStateChanged();
  }
}
