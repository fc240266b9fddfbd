/*
 * Requests an array of IPM content for ContentId and passes the whole array to the subclass
 * OnContentReceived. It uses the up-to-date request when the environment waits for fresh content.
 * The cancellation handle returned by the request is kept until an answer arrives or the request
 * is cancelled, and is cleared in each of these cases.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class IpmRequestContentArrayStep : IpmBaseRequestOrUpdateStep, IContentAsyncCallback
{
    protected abstract bool OnContentReceived(IContentArray content);

    private ICancellable? _cancellable = null;

    protected override ResultCode RequestContent(object? stepParams)
    {
        var waitForUpToDateIpmContent = Services.ProductEnvironment.WaitForUpToDateIpmContent;
        Trace.TraceInformation($"IPM content request started (waitForUpToDateIpmContent={waitForUpToDateIpmContent})");
        var result = waitForUpToDateIpmContent ? 
                      Services.IpmService.GetUpdatedCustomizableContentAsync(ContentId, null, this, out _cancellable) 
                    : Services.IpmService.GetCustomizableContentAsync(ContentId, null, this, out _cancellable);
        return result;
    }

    protected override void CancelRequest(string reason)
    {
        Trace.TraceInformation($"Cancel IPM content ${ContentId} request: {reason}");
        _cancellable?.Cancel();
        _cancellable = null;
    }

    bool IContentAsyncCallback.OnContentReady(IContentArray contentArray)
    {
        // Cleared first, so a later cancellation does not call Cancel on a request that has
        // already answered.
        _cancellable = null;
        return OnContentReady(() =>
        {
            // Runs on a new task, and only if the timeout had not fired yet.
            OnContentReceived(contentArray);
        });
    }

    bool IContentAsyncCallback.OnContentIsNotAvailable(ContentUpdateStatus status)
    {
        _cancellable = null;
        return OnContentIsNotAvailable(status);
    }
}
