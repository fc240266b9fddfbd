using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ICancellable = NorveVia.Platform.NativeInterop.Eka.ICancellable;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

/// <summary>
/// Calls services that need to check if region selection is required before performing respective actions. Can be
/// chat service or installation service or anything else
/// </summary>
[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "required by other NorveVia.*.Shared.Ucp.* code")]
[SuppressMessage("Style", "SA1600:Elements should be documented", Justification = "required by other NorveVia.*.Shared.Ucp.* code")]
// ReSharper disable once ClassNeverInstantiated.Global
public sealed class CheckRegionSelectionService : UcpCallbackBase, IUcpAccountDaldarioAvailabilityCallback
{
    private bool _isRegionRequesting;
    private ICancellable _cancellable;
    private Action<bool> _onSuccess;
    private Action<ResultCode> _onFail;
    private readonly IUcpAccountRequests _ucpAccountRequests;
    private readonly ComponentTracer _tracer;

    public CheckRegionSelectionService(IUcpAccountRequests ucpAccountRequests, ComponentTracer tracer)
    {
        Guard.ArgumentIsNotNull(ucpAccountRequests);
        Guard.ArgumentIsNotNull(tracer);
        _ucpAccountRequests = ucpAccountRequests;
        _tracer = tracer;
    }

    /// <summary>
    /// Starts asynchronous request to the service that checks whether the user region is already defined.
    /// </summary>
    public void StartRegionCheck(Action<bool> onSuccess, Action<ResultCode> onFail)
    {
        Guard.ArgumentIsNotNull(onSuccess);
        Guard.ArgumentIsNotNull(onFail);
        // The callbacks are kept in fields, so only one check may be in flight at a time. A second
        // call would replace the handlers of the pending one.
        Guard.Assert(!_isRegionRequesting, "Region request is in progress");

        _onSuccess = onSuccess;
        _onFail = onFail;
        _isRegionRequesting = true;
        _tracer.TraceInformation($"Starting {nameof(IUcpAccountRequests.GetDaldarioAvailability)} request");
        
        // The cancellation handle comes back through the out parameter, and both result callbacks reset
        // it to null.
        var requestResult = _ucpAccountRequests.GetDaldarioAvailability(this, out _cancellable);
        if (requestResult != ResultCode.sOk)
        {
            _tracer.TraceError($"Could not start region check {ResultConverter.ConvertEnumToResult(requestResult):X}");
            // When the request fails to start, neither callback will clear the flag, so it is
            // reset here. This lets a later StartRegionCheck pass the assert, and onFail is then
            // called directly on the caller's thread.
            _isRegionRequesting = false;

            onFail(requestResult);
        }
        else
        {
            _tracer.TraceInformation("Started region check");
        }
    }
    
    bool IUcpAccountDaldarioAvailabilityCallback.OnResult(DaldarioAvailabilityResult result)
    {
        // The state is cleared before the success handler runs, so the handler itself can start a
        // new check without tripping the assert.
        _cancellable = null;
        _isRegionRequesting = false;
        _tracer.TraceInformation($"Region is {(result.IsUserRegionDefined ? "already" : "not")} defined");

        _onSuccess(result.IsUserRegionDefined);
            
        return true;
    }

    bool IUcpAccountDaldarioAvailabilityCallback.OnFailure(int result)
    {
        _cancellable = null;
        _isRegionRequesting = false;

        // The failure arrives as a raw int and is converted so that onFail receives the same
        // ResultCode type as a start failure.
        var castedResult = ResultConverter.ConvertResultToEnum(result);
        _tracer.TraceError($"Failed to check region request: {castedResult}");
        _onFail(castedResult);
            
        return true;
    }
}
