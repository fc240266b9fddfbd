/*
 * Fetches the licences on the current UCP account and publishes them to the Done step as
 * UcpLicensesData. The sealed RequestUcpLicensesStep adds nothing. The abstract base carries the
 * logic and leaves Execute and PublishLicensesData virtual for derived steps. Execute checks the
 * UCP connection first and otherwise jumps to SwitchUser. The request's cancellable is held until
 * a callback arrives or OnCancelled aborts it, and one specific failure code becomes an empty
 * result instead of an error.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Activation.Steps.ProductCodes;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class RequestUcpLicensesStep : RequestUcpLicensesStepBase;

internal abstract class RequestUcpLicensesStepBase : BaseUcpRequestStep, IScenarioStep, IUcpAccountLicensesCallback
{
    private ICancellable? _cancellable;

    public required IScenarioStep EnterActivationCode { get; set; }

    public required IScenarioStep<UcpLicensesData> Done { get; set; }

    [DotSecondaryBranch]
    public IScenarioStep? SwitchUser { get; set; }

    public virtual void Execute()
    {
        if (Services.IsConnectedToUcp())
        {
            Trace.TraceInformation("UCP seems to be connected, requesting licenses");
            StartRequest();
        }
        else
        {
            Trace.TraceInformation("UCP is not connected, executing SwitchUser");
            Controller.ExecuteStep(SwitchUser.EnsureIsNotNull(nameof(SwitchUser)));
        }
    }

    public override void OnCancelled()
    {
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    protected override HybridLicensingState? RequestingState => HybridLicensingState.HybridRequestingLicenseLicense;
    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.TrialLicenses;

    protected sealed override bool ChangeUser() => SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser.EnsureIsNotNull(nameof(SwitchUser))));

    protected sealed override bool SwitchToEnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    protected override ResultCode StartRequestImpl() => Services.UcpAccountRequests.GetLicenses(this, out _cancellable);

    protected virtual void PublishLicensesData(UcpLicensesData ucpLicensesData)
    {
        Trace.TraceInformation($"UCP account licenses: {ucpLicensesData.Licenses.Count}");
        Controller.ExecuteStep(Done, ucpLicensesData);
    }

    bool IUcpAccountLicensesCallback.OnResult(IUcpAccountLicensesOperations requester, IList<RequestedLicenseInfo> licenses)
    {
        _cancellable = null;
        // The requester travels with the licences as Some, so Done receives the operations
        // interface that produced them.
        PublishLicensesData(new UcpLicensesData(Option.Some(requester), licenses));
        return true;
    }

    bool IUcpAccountLicensesCallback.OnFailure(int result)
    {
        _cancellable = null;
        // For this code alone, the case the trace logs as UCP not confirmed, Done still runs, with
        // no requester and an empty licence list. Every other code goes to ReportError.
        if (result == -1563557815)
        {
            Trace.TraceError($"UCP is not confirmed (error {result:X})");
            PublishLicensesData(new UcpLicensesData(Option.None<IUcpAccountLicensesOperations>(), []));
        }
        else
        {
            ReportError(result);
        }

        return true;
    }
}
