namespace NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;

using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

/// <summary>
/// Handles the requests of the alert queues for their dispatchers: each one becomes an
/// <see cref="AlertRequest"/> that the product events show through the alert deciders, away from
/// the queue's thread; the alert answers the service when the user has decided.
/// </summary>
public sealed class AlertsHandler
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Alert");

    private readonly ProductEvents _productEvents;
    private readonly AlertQueueWithCancelation _alertQueueWithCancelation;

    public AlertsHandler(ProductEvents productEvents, AlertQueueWithCancelation alertQueueWithCancelation)
    {
        _productEvents = Guard.EnsureArgumentIsNotNull(productEvents);
        _alertQueueWithCancelation = Guard.EnsureArgumentIsNotNull(alertQueueWithCancelation);
    }

    /// <summary>
    /// Starts showing the alert of one queued request and returns it, so that the service can
    /// cancel it.
    /// </summary>
    public ICancellable Process(uint actionId, EkaStruct request, IResponseSender responseSender)
    {
        var alertRequest = new AlertRequest((PragueMessageIdentifier)actionId, request.Cast<PragueStructureWrapper>(), responseSender);
        alertRequest.CanceledByService += OnCanceledByService;

        Task.Run(() => ProcessAlertRequest(alertRequest));

        return alertRequest;
    }

    private void ProcessAlertRequest(AlertRequest alertRequest)
    {
        try
        {
            _productEvents.ProcessAlertRequest(alertRequest);
        }
        catch (Exception exception)
        {
            // The request is answered all the same, so that its queue goes on.
            Tracer.TraceError($"AlertRequest {alertRequest.Id} failed: {exception}");
            alertRequest.SetAlertResult(PragueErrorCode.NotOk);
        }
        finally
        {
            alertRequest.CanceledByService -= OnCanceledByService;
        }
    }

    /// <summary>
    /// The service took the request back: its alert, queued or shown, is closed.
    /// </summary>
    private void OnCanceledByService(object sender, EventArgs e)
    {
        if (((IAlertRequest)sender).CancelToken is uint cancelToken)
        {
            _alertQueueWithCancelation.CancelAlert(cancelToken);
        }
    }
}
