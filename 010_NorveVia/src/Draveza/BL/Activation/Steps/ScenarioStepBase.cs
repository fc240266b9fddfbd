/*
 * Supplies the shared base for hybrid-licensing scenario steps, bound to an execution context
 * whose ActivationContext holds the scenario type and a set of scenario flags. The Is… predicates
 * compare that scenario type. The flag helpers change the flag set in place, so every step sharing
 * the context sees the change. The static Cancel helpers abort a pending operation and clear the
 * caller's field, and SwitchToWaitingUserState either switches at once or first asks whether to
 * revoke an account-based licence.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade;
using NorveVia.Platform.NativeInterop.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Eka.NativeServices;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class ScenarioStepBase<T> : ContextBoundStep<T, HybridLicensingServices>, IHybridActivationHandler
    where T : class, IExecutionContext
{
    ActivationContext IHybridActivationHandler.GetActivationContext() => ExecutionContext.ActivationContext;

    /// <summary>
    /// Forced migration scenario check
    /// </summary>
    protected new bool IsForcedMigration()
    {
        return ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.SscProductForcedMigration
            || ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.SscProductPartnerForcedMigration;
    }

    /// <summary>
    /// Preinstalled migration scenario check
    /// </summary>
    protected bool IsPreinstalledMigration()
    {
        return ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.MigrationBeforeActivatePreinstalled;
    }

    protected bool IsReservedPortalActivation()
    {
        return ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.ActivateReservedPortalLicense;
    }

    protected bool IsDowngradeTrialToFree()
    {
        return ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.DowngradeTrialToFree;
    }

    protected bool IsReceiveCodeFromUcp()
    {
        return ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.ReceiveCodeFromUcp;
    }

    /// <summary>
    /// The extended lite agreement is asked instead of the plain lite one of the free product and
    /// of a free licence (the agreement type the chat shows as the free, extended version).
    /// </summary>
    protected bool IsNeedExtendedBrinenoLiteAgreement()
    {
        // True for the free antivirus product type, or for any product whose current licence info
        // reports IsFree.
        return Services.ProductType == NorveVia.Platform.UI.Shell.Services.ProductType.DaldarioFreeAntiVirus
            || Services.LicenseInfoProvider.GetLicenseInfo().IsFree();
    }

    protected void SetScenarioFlag(ActivationScenarioFlags flag)
    {
        // OR-ing adds the bits without clearing flags set by earlier steps.
        ExecutionContext.ActivationContext.ActivationScenarioFlags |= flag;
        Trace.TraceInformation($"Scenario flag set: {flag}, value = {ExecutionContext.ActivationContext.ActivationScenarioFlags}");
    }

    protected bool HasScenarioFlag(ActivationScenarioFlags flag)
    {
        // All bits of flag must be set: with flags 0b0110, flag 0b0010 gives true and flag 0b0011
        // gives false. A zero flag always gives true.
        return (ExecutionContext.ActivationContext.ActivationScenarioFlags & flag) == flag;
    }

    protected bool RemoveScenarioFlag(ActivationScenarioFlags flag)
    {
        // Returns whether the flag was fully set beforehand. A multi-bit flag that is only partly
        // present is left unchanged and gives false.
        var result = HasScenarioFlag(flag);
        if (result)
        {
            ExecutionContext.ActivationContext.ActivationScenarioFlags &= ~flag;
            Trace.TraceInformation($"Scenario flag reset: {flag}, value = {ExecutionContext.ActivationContext.ActivationScenarioFlags}");
        }

        return result;
    }

    protected static ResultCode Cancel(ref ICancellable? cancellable)
    {
        var result = ResultCode.sOk;
        if (cancellable != null)
        {
            result = cancellable.Cancel();
            // Clearing the caller's field makes a second call a no-op that returns sOk.
            cancellable = null;
        }

        return result;
    }

    protected static ResultCode Cancel(ref IAsyncOperationController? cancellable)
    {
        var result = ResultCode.sOk;
        if (cancellable != null)
        {
            result = cancellable.Cancel();
            cancellable = null;
        }

        return result;
    }

    protected bool SwitchToWaitingUserState(Action onApproveSwitch, Action? onNotApproveSwitch = null)
    {
        var checkInfo = Services.LicenseInfoProvider.GetLicenseInfo();

        // A licence that is not account-based needs no revocation, so cleanup and the switch run
        // synchronously on the calling thread.
        if (!checkInfo.KeyInfo.IsAccountBased)
        {
            Cleanup();
            onApproveSwitch();
            return true;
        }

        // The revoke prompt runs on a thread-pool task, so the method returns true at once, before
        // the user has answered. The follow-up actions then run on that task.
        Task.Run(() =>
        {
            Trace.TraceInformation("Check is needed to revoke the current license");
            var result = Services.LicensingFacade.AskToRevokeActiveLicense(out var remover);
            if (result == ResultCode.sOk)
            {
                Trace.TraceInformation("Revoke the current license");
                // Cleanup, the start state and the SwapUserInitiated flag all happen before the
                // licence is removed and the switch action runs.
                Cleanup();
                ReportState(HybridLicensingState.HybridLicensingStart, this);
                SetScenarioFlag(ActivationScenarioFlags.SwapUserInitiated);
                remover.Remove();
                Trace.TraceInformation($"Start switch user");
                onApproveSwitch();
            }
            else
            {
                if (onNotApproveSwitch != null)
                {
                    onNotApproveSwitch();
                }
                else
                {
                    Trace.TraceInformation($"Revert last state");
                    // Any result other than sOk counts as not approved. Without an
                    // onNotApproveSwitch handler, the last reported state is restored.
                    ReportLastState();
                }
            }
        });

        return true;
    }
}

internal abstract class ScenarioStepBase : ScenarioStepBase<HybridLicensingExecutionContext>
{
    protected void SendUcpActivationStateChanged(LicenseProcessingState state, int? res = null)
    {
        // Notifications go out only in the ReceiveCodeFromUcp scenario; in any other scenario the
        // call does nothing.
        if (IsReceiveCodeFromUcp())
        {
            Services.UcpHybridActivation.OnUcpHybridActivationStateChanged(ExecutionContext.ScenarioId, state, res);
        }
    }
}
