/*
 * Asks UCP asynchronously for Daldario trial availability and passes the outcome to the Done step,
 * after clearing availability on trials whose tier is not in the promotable list. Execute starts
 * the request through the base class, which calls StartRequestImpl. The returned cancellable is
 * held until one of the two callbacks fires, and OnCancelled aborts it if it is still pending.
 * Failures go to ReportError, and a user change defers to SwitchUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Activation.Steps.ProductCodes;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Bl.HybridLicensing;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class RequestDaldarioAvailabilityStep : BaseUcpRequestStep, IScenarioStep, IUcpAccountDaldarioAvailabilityCallback
{
    /// <summary>
    /// Handle of the pending request. Each callback nulls it, so a later cancel does not touch an
    /// operation that has already finished.
    /// </summary>
    private ICancellable? _cancellable;

    [DotSecondaryBranch]
    public required IScenarioStep SwitchUser { get; init; }

    public required IScenarioStep<DaldarioAvailabilityResult> Done { get; init; }

    public void Execute()
    {
        StartRequest();
    }

    public override void OnCancelled()
    {
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    protected sealed override BrinenoAgreementType AgreementType => BrinenoAgreementType.TrialLicenses;

    protected sealed override bool ChangeUser() =>
        SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser));

    /// <summary>
    /// Unlike the other request steps, this one has no EnterActivationCode branch and does nothing
    /// here.
    /// </summary>
    protected override bool SwitchToEnterActivationCode() => false;

    protected override ResultCode StartRequestImpl()
    {
        return Services.UcpAccountRequests.GetDaldarioAvailability(this, out _cancellable);
    }

    bool IUcpAccountDaldarioAvailabilityCallback.OnFailure(int result)
    {
        _cancellable = null;
        ReportError(result);
        return true;
    }

    bool IUcpAccountDaldarioAvailabilityCallback.OnResult(DaldarioAvailabilityResult result)
    {
        _cancellable = null;
        Controller.ExecuteStep(Done, FilterPromotableTrialTiers(result));
        return true;
    }

    /// <summary>
    /// Keeps trials whose level is in the promotable list; marks the rest unavailable.
    /// </summary>
    private DaldarioAvailabilityResult FilterPromotableTrialTiers(DaldarioAvailabilityResult result)
    {
        IList<TrialLicenseInfo>? trials = result.TrialAvailability;
        if (trials == null || trials.Count == 0)
        {
            return result;
        }

        // The trial entries are changed in place and the same result object is returned. For
        // example, with promotable ids [3, 5] and trial tiers 3, 4 and 5, only the tier-4 trial
        // becomes unavailable. Trials that are already unavailable stay that way.
        IList<uint> promotableTierIds = Services.PromotableTrialTiers();
        foreach (TrialLicenseInfo trial in result.TrialAvailability)
        {
            if (!promotableTierIds.Contains(trial.LicenseObjectTierId))
            {
                trial.IsAvailable = false;
            }
        }

        return result;
    }
}
