/*
 * Runs the base simulation for an empty reserved-license reference and intercepts two failure
 * reports: a network error, and a check result whose license has no slots. For those it finishes
 * the handler and clears the cancellable. It then starts a background task that removes the active
 * license through the supplied remover and calls StartUcpDisconnect with a callback that reports
 * the original state to the base with a replacement handler. Every other state goes to the base
 * unchanged.
 */
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Kis.BL.Common;
using HybridLicensingServices = NorveVia.Kis.BL.Activation.HybridLicensingServices;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class SimulationReserveAndDisconnectUcpOnErrorStep : SimulationStepBase, IScenarioStep<IActiveLicenseRemover>
{
    private Task _task;
    private IActiveLicenseRemover _remover;

    public void Execute(IActiveLicenseRemover remover)
    {
        Guard.ArgumentIsNotNull(remover);

        _remover = remover;
        base.Execute(new ReservedLicenseReference());
    }

    protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
    {
        if (HybridLicensingState.NetworkError == state)
        {
            var errorHandler = (IActivationErrorHandler) handler;
            errorHandler.Finish();

            ClearCancellable();
            // The error handler's result is cast to ResultCode and carried by the replacement
            // error handler.
            RemoveLicenseAndDisconnect(state, new ActivationStepErrorHandler((ResultCode)errorHandler.GetResult(), null));
        }
        else if( (HybridLicensingState.CheckResult == state) && IsNoSlotsLicense(GetCheckInfo( handler )) )
        {
            CheckInfo checkInfo = GetCheckInfo( handler );
            if( IsNoSlotsLicense( checkInfo ) )
            {
                var errorHandler = (IActivationFinishHandler) handler;
                errorHandler.Finish();

                ClearCancellable();
                RemoveLicenseAndDisconnect( state, new ActivationStepNoSlotsHandler( checkInfo ) );
            }
            else
                base.ReportState( state, handler );

        }
        else
        {
            base.ReportState(state, handler);
        }
    }

    public override void OnCancelled()
    {
        // Blocks until any running remove-and-disconnect task finishes, then drops the remover
        // reference and runs base cancellation.
        _task?.Wait();
        _task = null;
        _remover = null;

        base.OnCancelled();
    }

    private void RemoveLicenseAndDisconnect( HybridLicensingState state, IActivationHandler handler )
    {
        _task = Task.Factory.StartNew( () =>
        {
            // When the remover is already null, the result is eFail and an error is traced, but
            // the disconnect still starts.
            var result = _remover?.Remove() ?? ResultCode.eFail;
            _remover = null;
            if (result != ResultCode.sOk)
                Trace.TraceError($"Can not delete active license. Error - {result}");
            
            Services.StartUcpDisconnect( ExecutionContext, ReportState, () => base.ReportState( state, handler ) );
        } );
    }
}
