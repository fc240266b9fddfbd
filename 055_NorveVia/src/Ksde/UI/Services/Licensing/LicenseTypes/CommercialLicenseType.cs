/*
 * Represents a commercial license for the UI. It copies the commercial part of the native license
 * info once, then maps it to a single LicenseState together with the traffic mode and
 * unavailability data from the base class. The constructor stores that info, refreshes the state
 * and logs it. CoreCalculateLicenseState then walks an ordered chain of private predicates. Each
 * predicate combines a traffic-mode test with the native commercial state and, for the expiry
 * warnings, the days left before expiration. Trial opt-out licenses branch off to their own day
 * thresholds.
 */
using System;

using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    using eka = NorveVia.Platform.NativeInterop.Eka;
public sealed class CommercialLicenseType : BaseLicenseType
{
    public CommercialLicenseType(
        eka.VpnClient.LicenseV2.LicenseInfo licenseInfo,
        ProductUrlProvider productUrlProvider,
        Lazy<eka.Ksde.ISubscriptionUrlProvider> subscriptionUrlProvider,
        LicenseStateEvaluator licenseStateEvaluator,
        UcpService ucpService,
        IBundleService bundleService)
        : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
    {
        Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));
        // The commercial info must be present. The assert message is built from member names, so a
        // failed check names the exact missing field.
        Guard.Assert(licenseInfo.CommercialModeInfo.HasValue, $"{nameof(licenseInfo)}.{nameof(licenseInfo.CommercialModeInfo)}.{nameof(licenseInfo.CommercialModeInfo.HasValue)}");

        // Stored before RefreshLicenseState so that any state calculation triggered there reads
        // the commercial data. Every predicate below depends on this field.
        _commercialModeInfo = licenseInfo.CommercialModeInfo.Value;

        RefreshLicenseState();

        // Logged after the refresh so the trace shows the computed LicenseState.
        TraceLicenseInfo();
    }

    public override bool IsInGrace => CommercialLicenseGrace;

    public override bool IsActive => CommercialLicenseActive;

    public override int DaysTillEndOfGrace => GetRemainingDays(_commercialModeInfo.GracePeriodEnd);

    public override int DaysTillExpiration => GetRemainingDays(_commercialModeInfo.ExpirationDate);

    public override DateTime ExpirationDate => _commercialModeInfo.ExpirationDate;

    public override DateTime GracePeriodEnd => _commercialModeInfo.GracePeriodEnd;

    /// <summary>
    /// Blocked is judged from the native state alone, with no traffic-mode test, and it is the
    /// first branch checked in CoreCalculateLicenseState.
    /// </summary>
    public override bool IsBlocked => _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Blocked;

    public override void TraceLicenseInfo()
    {
        // Both the native commercial state and the computed LicenseState are logged, so the two
        // can be compared when the mapping fails.
        Tracer.TraceInformation(
            $"License is Commercial. UnlimitedCommercial={IsUnlimitedOrUnavailableUnlimitedCommercial}" +
            $". LicenseState={_commercialModeInfo.LicenseState}" +
            $"\r\n" +
            $"                    ExpirationDate={ExpirationDate}" +
            $". LicenseState={LicenseState}");
    }

    private bool CommercialLicenseActive => IsUnlimitedOrUnavailableUnlimitedCommercial
                                       && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Active;

    /// <summary>
    /// Example: with 10 days left, 10 &lt;= 14 and 10 &gt; 6, so this is true. With 6 days left it
    /// is false and CommercialLicenseExpiresSoon2 takes over.
    /// </summary>
    private bool CommercialLicenseExpiresSoon => IsUnlimitedOrUnavailableUnlimitedCommercial
                                           && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Active
                                           && GetRemainingDays(ExpirationDate) <= RemainingDaysThreshold
                                           && GetRemainingDays(ExpirationDate) > RemainingDaysThreshold2;

    /// <summary>
    /// Has no lower bound, so an active unlimited license with a negative day count also lands
    /// here.
    /// </summary>
    private bool CommercialLicenseExpiresSoon2 => IsUnlimitedOrUnavailableUnlimitedCommercial
                                           && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Active
                                           && GetRemainingDays(ExpirationDate) <= RemainingDaysThreshold2;

    /// <summary>
    /// DateTime.MinValue marks a license with no end date. This is tested before the day-count
    /// predicates in CoreCalculateLicenseState, so such a license never reaches them.
    /// </summary>
    private bool CommercialLicenseTermless => IsUnlimitedOrUnavailableUnlimitedCommercial
                                            && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Active
                                            && ExpirationDate == DateTime.MinValue;

    private bool CommercialLicenseLimited => IsLimitedCommercial
                                       && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Active;

    private bool CommercialLicenseExpired => IsLimitedCommercial
                                        && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Expired;

    private bool CommercialLicenseGrace => IsUnlimitedOrUnavailableUnlimitedCommercial
                                     && _commercialModeInfo.LicenseState == eka.VpnClient.LicenseV2.CommercialLicenseState.Grace;
    
    /// <summary>
    /// Counts an unavailable license as unlimited when its original traffic mode was unlimited,
    /// even if the current TrafficMode is not. Such a license then also satisfies
    /// IsLimitedCommercial, and the order of checks in CoreCalculateLicenseState decides which
    /// state it gets.
    /// </summary>
    private bool IsUnlimitedOrUnavailableUnlimitedCommercial => TrafficMode == eka.VpnClient.LicenseV2.TrafficMode.Unlimited
                                                          || (IsUnavailable && this.UnavailableOriginalTrafficMode == eka.VpnClient.LicenseV2.TrafficMode.Unlimited);

    private bool IsLimitedCommercial => TrafficMode != eka.VpnClient.LicenseV2.TrafficMode.Unlimited;

    /// <summary>
    /// The first matching branch wins. Example: an active unlimited license with 20 days left fails
    /// both expiry windows and returns CommercialActive. Grace is reached only for unlimited
    /// licenses and Expired only for limited ones. Other combinations, such as a limited license in
    /// grace or an unlimited expired one, fall through to the final branch.
    /// </summary>
    protected override LicenseState CoreCalculateLicenseState()
    {
        if (IsBlocked)
        {
            return LicenseState.Blocked;
        }
        else if (CommercialLicenseTermless)
        {
            return LicenseState.CommercialTermless;
        }
        else if (IsTrialOptOut)
        {
            return CalculateTrialOptOutState();
        }
        else if (CommercialLicenseExpiresSoon)
        {
            return LicenseState.CommercialExpiresSoon;
        }
        else if (CommercialLicenseExpiresSoon2)
        {
            return LicenseState.CommercialExpiresSoon2;
        }
        else if (CommercialLicenseActive)
        {
            return LicenseState.CommercialActive;
        }
        else if (CommercialLicenseLimited)
        {
            return LicenseState.CommercialLimited;
        }
        else if (CommercialLicenseExpired)
        {
            return LicenseState.CommercialExpired;
        }
        else if (CommercialLicenseGrace)
        {
            return LicenseState.CommercialGrace;
        }
        else
        {
            // Logs the inputs before Guard.Fail, then answers NoLicense for an unmatched
            // combination.
            TraceLicenseInfo();
            Guard.Fail("Unexpected commercial license state");
            return LicenseState.NoLicense;
        }
    }

    /// <summary>
    /// Maps a trial opt-out license by its native state. Only the Active case looks at the days
    /// left, using the thresholds 14 and 3.
    /// </summary>
    private LicenseState CalculateTrialOptOutState()
    {
        switch (_commercialModeInfo.LicenseState)
        {
            case eka.VpnClient.LicenseV2.CommercialLicenseState.Active:
                // An active trial opt-out license from the xSP sales channel is not expected here
                // and yields NoLicense.
                if (LicenseObjectInfoOption.HasValue && LicenseObjectInfoOption.Value.SalesChannel == "xSP")
                {
                    TraceLicenseInfo();
                    Guard.Fail("Unexpected SalesChannel of commercial license");
                    return LicenseState.NoLicense;
                }

                {
                    // Example: 20 days gives TrialOptOutCommercialActive, 10 gives Warning, and 3
                    // down to 0 give Critical. A negative count returns
                    // TrialOptOutCommercialActive again.
                    var remainingDays = GetRemainingDays(ExpirationDate);
                    if (remainingDays > RemainingDaysTrialOptOutThreshold)
                    {
                        return LicenseState.TrialOptOutCommercialActive;
                    }
                
                    if (remainingDays <= RemainingDaysTrialOptOutThreshold && remainingDays > RemainingDaysTrialOptOutThreshold2)
                    {
                        return LicenseState.TrialOptOutCommercialWarning;
                    }
                
                    if (
                        (
                        remainingDays <= RemainingDaysTrialOptOutThreshold2 &&
                        remainingDays >= 0
                        )
                        )
                    {
                        return LicenseState.TrialOptOutCommercialCritical;
                    }
                
                    if (remainingDays < 0)
                    {
                        return LicenseState.TrialOptOutCommercialActive;
                    }
                
                    // The four checks above cover every integer, so with the current constants
                    // this point is not reached.
                    TraceLicenseInfo();
                    Guard.Fail("Unexpected RemainingDays TrialOptOut state of commercial license");
                    return LicenseState.NoLicense;
                }

            case eka.VpnClient.LicenseV2.CommercialLicenseState.Expired:
                return LicenseState.TrialOptOutCommercialExpired;

            case eka.VpnClient.LicenseV2.CommercialLicenseState.Grace:
                return LicenseState.TrialOptOutCommercialGrace;

            // Blocked and any other native state land here. A blocked opt-out license does not
            // reach this method, because CoreCalculateLicenseState tests IsBlocked first.
            default:
                TraceLicenseInfo();
                Guard.Fail("Unexpected LicenseState of TrialOptOut commercial license");
                return LicenseState.NoLicense;
        }
    }

    /// <summary>
    /// Ordinary commercial warnings: ExpiresSoon covers 7 to 14 days left, and ExpiresSoon2 covers
    /// 6 or fewer.
    /// </summary>
    private const int RemainingDaysThreshold    = 14;
    private const int RemainingDaysThreshold2   =  6;

    /// <summary>
    /// Trial opt-out warnings: Warning covers 4 to 14 days left, and Critical covers 0 to 3.
    /// </summary>
    private const int RemainingDaysTrialOptOutThreshold = 14;
    private const int RemainingDaysTrialOptOutThreshold2 = 3;

    private readonly eka.VpnClient.LicenseV2.CommercialModeInfo _commercialModeInfo;
}

}
