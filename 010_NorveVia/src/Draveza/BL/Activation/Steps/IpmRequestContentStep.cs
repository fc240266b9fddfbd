/*
 * Requests IPM content for ContentId the same way as the array step, but hands the subclass only
 * the first element's payload and whether it is the default content. An empty answer is treated as
 * unavailable content with status UpToDate.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class IpmRequestContentStep : IpmBaseRequestOrUpdateStep, IContentAsyncCallback
{
    protected abstract bool OnContentReceived(EkaStruct content, bool isDefault);

    private ICancellable? _ipmRequestOperationController;

    protected override ResultCode RequestContent(object? stepParams)
    {
        var waitForUpToDateIpmContent = Services.ProductEnvironment.WaitForUpToDateIpmContent;
        Trace.TraceInformation($"IPM content request started (waitForUpToDateIpmContent={waitForUpToDateIpmContent})");
        var result = waitForUpToDateIpmContent ?
                      Services.IpmService.GetUpdatedCustomizableContentAsync(ContentId, null, this, out _ipmRequestOperationController)
                    : Services.IpmService.GetCustomizableContentAsync(ContentId, null, this, out _ipmRequestOperationController);
        return result;
    }

    protected override void CancelRequest(string reason)
    {
        Trace.TraceInformation($"Cancel IPM content ${ContentId} request: {reason}");
        // Cancels through the handle set by RequestContent; the handle is not cleared here.
        _ipmRequestOperationController?.Cancel();
    }

    public bool OnContentReady(IContentArray contentArray)
    {
        // With status UpToDate, the status overload only logs the miss and sends no unavailable
        // statistic. It then reports missing content, if the timer was still running.
        if (contentArray.IsEmpty()) 
        {
            OnContentIsNotAvailable(ContentUpdateStatus.UpToDate);
            return true;
        }
        // Only the first element is used; for example, an array of three items passes item 0.
        var content = contentArray.Get(0);
        return OnContentReady(() =>
        {
            OnContentReceived(content.GetContent(), content.IsDefault());
        });
    }

    /// <summary>
    /// Routes the interface's unavailable callback to the status overload; OnContentReady above is
    /// public and serves the interface directly.
    /// </summary>
    bool IContentAsyncCallback.OnContentIsNotAvailable(ContentUpdateStatus status) => OnContentIsNotAvailable(status);
}
