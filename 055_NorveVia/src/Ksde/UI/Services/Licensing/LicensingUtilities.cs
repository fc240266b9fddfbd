/*
 * Answers UI questions about a LicenseState by checking it against fixed tables, one static array
 * per capability, and maps each state to the dashboard tiles to show. Most checks are extension
 * methods on LicenseState, but CanDetachFromLicense and CanDeanonymize take the state as an
 * ordinary argument. Some tables list the states that allow a feature and others list those that
 * forbid it. A LicenseState value added later is therefore denied by an allow-list and allowed by
 * a deny-list until someone lists it, while GetDashboardTiles throws for it. Nothing here writes
 * to the tables after type initialization.
 */
using System.Linq;

using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing
{
  public static class LicensingUtilities
  {
    /// <summary>
    /// Allow-list for IsEligibleForCodeActivation. Every state here also appears in
    /// LicenseChangedWaitingSupportedStates, so an eligible state always passes
    /// CanWaitForLicenseChange too; CommercialActive is not listed and returns false.
    /// </summary>
    private static readonly LicenseState[] CodeActivationEligibleStates =
    {
      // Commercial
      LicenseState.CommercialExpiresSoon,
      LicenseState.CommercialExpiresSoon2,
      LicenseState.CommercialGrace,

      // Grace
      LicenseState.BrinenoGrace,

      // Expired
      LicenseState.BrinenoExpired,
      LicenseState.BrinenoExpiredCanceled,
      LicenseState.CommercialLimited,
      LicenseState.CommercialExpired,

      // Free
      LicenseState.FreeLicense,

      // Blocked
      LicenseState.Blocked,

      // Other
      LicenseState.XspDoubleLicense,

      // Trial
      LicenseState.TrialOptInInvalidExpiration,
      LicenseState.TrialOptIn,
      LicenseState.TrialOptInExpireSoon,
      LicenseState.TrialOptInExpireSoon2,
      LicenseState.TrialOptInExpired,
      LicenseState.TrialOptInGrace,

      // TrialOptOuts
      LicenseState.TrialOptOutCommercialGrace,
      LicenseState.TrialOptOutCommercialExpired,
      LicenseState.TrialOptOutCancelledExpired,
      LicenseState.TrialOptOutSubscriptionGrace,

      // Invalid
      LicenseState.NoLicense,
    };

    /// <summary>
    /// Deny-list read by CanDetachFromLicense: a state here gives false and any other state gives
    /// true, e.g. ActivationInProgress gives false and CommercialActive gives true.
    /// </summary>
    private static readonly LicenseState[] LicenseDetachNotSupportedStates =
    {
      LicenseState.FreeLicense,
      LicenseState.Blocked,
      LicenseState.ActivationInProgress,
      LicenseState.DetachedFromLicense,
    };

    /// <summary>
    /// Deny-list read by IsDeviceCountAvailable and negated the same way: XspExpired gives false,
    /// while XspExpiredCanceled, which is not listed, gives true.
    /// </summary>
    private static readonly LicenseState[] DeviceCountNotSupportedState =
    {
      LicenseState.Transient,
      LicenseState.XspExpired,
      LicenseState.XspDoubleLicense,
      LicenseState.XspPaused,
      LicenseState.FreeLicense,
      LicenseState.Blocked,
    };

    /// <summary>
    /// Allow-list for IsExpirationDateAvailable. It shares no state with
    /// EndOfGraceDateSupportedState, so for any state at most one of the two date checks returns
    /// true.
    /// </summary>
    private static readonly LicenseState[] ExpirationDateSupportedState =
    {
      LicenseState.CommercialActive,
      LicenseState.CommercialExpiresSoon,
      LicenseState.CommercialExpiresSoon2,
      LicenseState.TrialOptInInvalidExpiration,
      LicenseState.TrialOptIn,
      LicenseState.TrialOptInExpireSoon,
      LicenseState.TrialOptInExpireSoon2,
      LicenseState.BrinenoSubscriptionCanceledNormal,
      LicenseState.BrinenoSubscriptionCanceledLow,
      LicenseState.BrinenoSubscriptionCanceledBelowLow,
      LicenseState.BrinenoSubscriptionCanceledTomorrow,
      LicenseState.BrinenoSubscriptionCanceledToday,
      LicenseState.XspSubscriptionCanceledNormal,
      LicenseState.XspSubscriptionCanceledLow,
      LicenseState.XspSubscriptionCanceledBelowLow,
      LicenseState.XspSubscriptionCanceledTomorrow,
      LicenseState.XspSubscriptionCanceledToday,
      LicenseState.TrialOptOutCommercialActive,
      LicenseState.TrialOptOutCommercialWarning,
      LicenseState.TrialOptOutCommercialCritical,
      LicenseState.TrialOptOutCancelled,
      LicenseState.TrialOptOutCancelledExpireSoon,
      LicenseState.TrialOptOutCancelledExpireSoon2,
      LicenseState.TrialOptOutSubscriptionActive,
      LicenseState.TrialOptOutSubscriptionInfo,
    };

    /// <summary>
    /// Only these three grace states show an end-of-grace date; other grace states such as BrinenoGrace
    /// show neither date.
    /// </summary>
    private static readonly LicenseState[] EndOfGraceDateSupportedState =
    {
      LicenseState.CommercialGrace,
      LicenseState.TrialOptInGrace,
      LicenseState.TrialOptOutCommercialGrace,
    };

    /// <summary>
    /// Deny-list for CanDeanonymize, made of grace states plus XspPaused; grace states not listed
    /// here, such as TrialOptInGrace, still make CanDeanonymize return true.
    /// </summary>
    private static readonly LicenseState[] DeanonymizationNotSupportedStates =
    {
      LicenseState.CommercialGrace,
      LicenseState.BrinenoGrace,
      LicenseState.BrinenoGraceCanceled,
      LicenseState.XspGrace,
      LicenseState.XspGraceCanceled,
      LicenseState.XspPaused,
    };

    /// <summary>
    /// Allow-list for CanWaitForLicenseChange, a superset of CodeActivationEligibleStates that adds
    /// BrinenoGraceCanceled, the two Xsp grace states and further trial opt-out states such as
    /// TrialOptOutCommercialActive and TrialOptOutCancelled.
    /// </summary>
    private static readonly LicenseState[] LicenseChangedWaitingSupportedStates =
    {
      // Free
      LicenseState.FreeLicense,

      // Blocked
      LicenseState.Blocked,

      // Commercial
      LicenseState.CommercialExpiresSoon,
      LicenseState.CommercialExpiresSoon2,
      LicenseState.CommercialGrace,

      // Grace
      LicenseState.BrinenoGrace,
      LicenseState.BrinenoGraceCanceled,
      LicenseState.XspGrace,
      LicenseState.XspGraceCanceled,

      // Expired
      LicenseState.CommercialLimited,
      LicenseState.CommercialExpired,
      LicenseState.BrinenoExpired,
      LicenseState.BrinenoExpiredCanceled,

      // Other
      LicenseState.XspDoubleLicense,

      // Trial
      LicenseState.TrialOptInInvalidExpiration,
      LicenseState.TrialOptIn,
      LicenseState.TrialOptInExpireSoon,
      LicenseState.TrialOptInExpireSoon2,
      LicenseState.TrialOptInExpired,
      LicenseState.TrialOptInGrace,

      // TrialOptOuts
      LicenseState.TrialOptOutCommercialActive,
      LicenseState.TrialOptOutCommercialWarning,
      LicenseState.TrialOptOutCommercialCritical,
      LicenseState.TrialOptOutCommercialGrace,
      LicenseState.TrialOptOutCommercialExpired,
      LicenseState.TrialOptOutCancelledExpired,
      LicenseState.TrialOptOutCancelled,
      LicenseState.TrialOptOutCancelledExpireSoon,
      LicenseState.TrialOptOutCancelledExpireSoon2,
      LicenseState.TrialOptOutCancelledGrace,
      LicenseState.TrialOptOutSubscriptionActive,
      LicenseState.TrialOptOutSubscriptionInfo,
      LicenseState.TrialOptOutSubscriptionGrace,

      // Invalid
      LicenseState.NoLicense,
    };

    /// <summary>
    /// Allow-list for CanManageLicense. Compared with the waiting table it adds XspExpired,
    /// XspExpiredCanceled and XspPaused but leaves out Blocked and TrialOptOutCommercialActive, so
    /// Blocked can wait for a license change yet cannot manage the license.
    /// </summary>
    private static readonly LicenseState[] LicenseManagebleStates =
    {
      // Commercial
      LicenseState.CommercialExpiresSoon,
      LicenseState.CommercialExpiresSoon2,
      LicenseState.CommercialGrace,

      // Grace
      LicenseState.BrinenoGrace,
      LicenseState.BrinenoGraceCanceled,
      LicenseState.XspGrace,
      LicenseState.XspGraceCanceled,

      // Expired
      LicenseState.CommercialLimited,
      LicenseState.CommercialExpired,
      LicenseState.BrinenoExpired,
      LicenseState.BrinenoExpiredCanceled,
      LicenseState.XspExpired,
      LicenseState.XspExpiredCanceled,

      // Other
      LicenseState.XspDoubleLicense,
      LicenseState.XspPaused,

      // Free
      LicenseState.FreeLicense,

      // Trial
      LicenseState.TrialOptInInvalidExpiration,
      LicenseState.TrialOptIn,
      LicenseState.TrialOptInExpireSoon,
      LicenseState.TrialOptInExpireSoon2,
      LicenseState.TrialOptInExpired,
      LicenseState.TrialOptInGrace,

      // TrialOptOuts
      LicenseState.TrialOptOutCommercialWarning,
      LicenseState.TrialOptOutCommercialCritical,
      LicenseState.TrialOptOutCommercialGrace,
      LicenseState.TrialOptOutCommercialExpired,
      LicenseState.TrialOptOutCancelledExpired,
      LicenseState.TrialOptOutCancelled,
      LicenseState.TrialOptOutCancelledExpireSoon,
      LicenseState.TrialOptOutCancelledExpireSoon2,
      LicenseState.TrialOptOutCancelledGrace,
      LicenseState.TrialOptOutSubscriptionActive,
      LicenseState.TrialOptOutSubscriptionInfo,
      LicenseState.TrialOptOutSubscriptionGrace,

      // Invalid
      LicenseState.NoLicense,
    };

    /// <summary>
    /// Allow-list for IsFreeModeState. It contains FreeLicense and CommercialLimited, the two
    /// states IsFreeState checks, so IsFreeState true implies IsFreeModeState true; the reverse
    /// does not hold, e.g. NoLicense is only a free mode state.
    /// </summary>
    private static readonly LicenseState[] FreeModeStates =
    {
      LicenseState.CommercialLimited,
      LicenseState.BrinenoExpired,
      LicenseState.BrinenoExpiredCanceled,
      LicenseState.XspExpired,
      LicenseState.XspExpiredCanceled,
      LicenseState.XspDoubleLicense,
      LicenseState.TrialOptInExpired,
      LicenseState.XspPaused,
      LicenseState.DeviceLimitReached,
      LicenseState.DetachedFromLicense,
      LicenseState.FreeLicense,
      LicenseState.Blocked,
      LicenseState.TrialOptOutCommercialExpired,
      LicenseState.TrialOptOutCancelledExpired,
      LicenseState.NoLicense,
    };

    /// <summary>
    /// Shared license tracer; six of the checks below write the state to it on every call, the rest
    /// write nothing.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.License);

    #region Public Methods

    /// <summary>
    /// Linear scan of the allow-list: TrialOptIn gives true, CommercialActive gives false.
    /// </summary>
    public static bool IsEligibleForCodeActivation(this LicenseState state)
    {
      Tracer.TraceInformation($"Get code activation eligibility for state = {state}");
      return CodeActivationEligibleStates.Contains(state);
    }

    /// <summary>
    /// Not an extension method, so callers write LicensingUtilities.CanDetachFromLicense(state)
    /// rather than state.CanDetachFromLicense().
    /// </summary>
    public static bool CanDetachFromLicense(LicenseState licenseState)
    {
      Tracer.TraceInformation($"Can detach from license with state = {licenseState}");
      return !LicenseDetachNotSupportedStates.Contains(licenseState);
    }

    public static bool IsDeviceCountAvailable(this LicenseState state)
    {
      Tracer.TraceInformation($"Get device count availability for state = {state}");
      return !DeviceCountNotSupportedState.Contains(state);
    }

    /// <summary>
    /// Also a plain static method, and unlike the traced checks it writes no trace line.
    /// </summary>
    public static bool CanDeanonymize(LicenseState licenseState)
    {
      return !DeanonymizationNotSupportedStates.Contains(licenseState);
    }

    public static bool IsExpirationDateAvailable(this LicenseState state)
    {
      Tracer.TraceInformation($"Get expiration date availability for state = {state}");
      return ExpirationDateSupportedState.Contains(state);
    }

    /// <summary>
    /// TrialOptInGrace gives true here, while IsExpirationDateAvailable gives false for it.
    /// </summary>
    public static bool IsEndOfGraceDateAvailable(this LicenseState state)
    {
      Tracer.TraceInformation($"Get end of grace date availability for state = {state}");
      return EndOfGraceDateSupportedState.Contains(state);
    }

    public static bool CanWaitForLicenseChange(this LicenseState state)
    {
      Tracer.TraceInformation($"Get CanWaitForLicenseChange for state = {state}");
      return LicenseChangedWaitingSupportedStates.Contains(state);
    }

    public static bool CanManageLicense(this LicenseState state)
    {
      return LicenseManagebleStates.Contains(state);
    }

    /// <summary>
    /// FreeLicense gives true; CommercialActive, absent from the table, gives false.
    /// </summary>
    public static bool IsFreeModeState(this LicenseState state)
    {
      return FreeModeStates.Contains(state);
    }

    /// <summary>
    /// Checks against FreeLicense and CommercialLimited through the framework In extension instead
    /// of a table, and writes no trace.
    /// </summary>
    public static bool IsFreeState(this LicenseState state)
    {
      return state.In(LicenseState.FreeLicense, LicenseState.CommercialLimited);
    }

    /// <summary>
    /// Only these five states are listed; XspExpired and TrialOptInExpired are not among them, so
    /// they give false here.
    /// </summary>
    public static bool IsLicenseExpiredState(this LicenseState state)
    {
      return state.In(
        LicenseState.CommercialExpired,
        LicenseState.BrinenoExpired,
        LicenseState.BrinenoExpiredCanceled,
        LicenseState.TrialOptOutCommercialExpired,
        LicenseState.TrialOptOutCancelledExpired);
    }

    /// <summary>
    /// Passes only for the trial opt-out subscription Active and Info states.
    /// </summary>
    public static bool IsAutorenewalInfoAvailable(this LicenseState state)
    {
      return state.In(LicenseState.TrialOptOutSubscriptionActive, LicenseState.TrialOptOutSubscriptionInfo);
    }

    #endregion

    /// <summary>
    /// A state with no arm reaches the default arm, which throws UnexpectedValueException carrying
    /// that state. A C# switch expression rejects an arm already covered by earlier ones, so each
    /// state can sit in only one arm, and moving a state means deleting it from its old arm.
    /// </summary>
    public static DashboardTiles GetDashboardTiles(this LicenseState state)
    {
      // Worked examples: FreeLicense gives Traffic, CommercialGrace gives License, and
      // CommercialLimited, though accepted by IsFreeState, sits in the subscriptions arm and gives
      // Traffic; TrialOptInExpired gives Both while the other trial opt-in states give License.
      return state switch
      {
        // Free
        LicenseState.Transient or LicenseState.FreeLicense => DashboardTiles.Traffic,

        // Subscriptions
        LicenseState.XspSubscription or
          LicenseState.XspSubscriptionCanceledNormal or
          LicenseState.BrinenoSubscription or
          LicenseState.BrinenoSubscriptionCanceledNormal or
          LicenseState.CommercialActive or
          LicenseState.CommercialTermless or
          LicenseState.CommercialLimited or
          LicenseState.TrialOptOutCommercialActive or
          LicenseState.TrialOptOutSubscriptionActive => DashboardTiles.Traffic,

        LicenseState.XspSubscriptionCanceledLow or
          LicenseState.XspSubscriptionCanceledBelowLow or
          LicenseState.XspSubscriptionCanceledTomorrow or
          LicenseState.XspSubscriptionCanceledToday or
          LicenseState.XspGrace or LicenseState.XspGraceCanceled or
          LicenseState.BrinenoSubscriptionCanceledLow or
          LicenseState.BrinenoSubscriptionCanceledBelowLow or
          LicenseState.BrinenoSubscriptionCanceledTomorrow or
          LicenseState.BrinenoSubscriptionCanceledToday or LicenseState.BrinenoGrace or LicenseState.BrinenoGraceCanceled => DashboardTiles.License,

        LicenseState.ActivationInProgress => DashboardTiles.Traffic,

        LicenseState.CommercialExpiresSoon or LicenseState.CommercialExpiresSoon2 or LicenseState.CommercialGrace or
          LicenseState.TrialOptOutCommercialWarning or
          LicenseState.TrialOptOutCommercialCritical or
          LicenseState.TrialOptOutCommercialGrace or
          LicenseState.TrialOptOutSubscriptionInfo or
          LicenseState.TrialOptOutSubscriptionGrace => DashboardTiles.License,

        LicenseState.CommercialExpired
          or LicenseState.BrinenoExpired
          or LicenseState.BrinenoExpiredCanceled
          or LicenseState.BrinenoPaused
          or LicenseState.TrialOptOutCommercialExpired
          or LicenseState.TrialOptOutCancelledExpired
          or LicenseState.DeviceLimitReached
          or LicenseState.XspPaused
          or LicenseState.XspExpired
          or LicenseState.XspExpiredCanceled
          or LicenseState.XspDoubleLicense
          or LicenseState.DetachedFromLicense => DashboardTiles.Both,

        LicenseState.Blocked => DashboardTiles.Both,

        // Trial opt-in
        LicenseState.TrialOptInInvalidExpiration => DashboardTiles.License,

        LicenseState.TrialOptIn or
          LicenseState.TrialOptInExpireSoon or
          LicenseState.TrialOptInExpireSoon2 or
          LicenseState.TrialOptInGrace => DashboardTiles.License,

        LicenseState.TrialOptInExpired => DashboardTiles.Both,

        LicenseState.NoLicense => DashboardTiles.Traffic,

        // Trial opt-out
        LicenseState.TrialOptOutCancelled => DashboardTiles.Traffic,

        LicenseState.TrialOptOutCancelledExpireSoon or LicenseState.TrialOptOutCancelledExpireSoon2 or
          LicenseState.TrialOptOutCancelledGrace => DashboardTiles.License,

        _ => throw new UnexpectedValueException(state),
      };
    }
  }
}
