/*
 * Shows the SMU agreements popup and answers the service when the popup's task finishes. If the
 * task returns true, the answer is a success with every agreement marked accepted; otherwise it is
 * a cancel. A CancellationTokenSource ties both sides together. Its token goes to the popup, the
 * nested request cancels the source when the service cancels, and the continuation disposes it
 * after answering. The returned nested request is the handle through which the service cancels.
 */
using System.Threading;

using NorveVia.Kart.UI.Requests.Services;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Requests.Handlers;

public sealed class SmuAgreementsRequestHandler(
    IRequestsViewLauncher requestsViewLauncher) : BaseLogic(CoreTraceComponents.AsyncRequests)
{
    private readonly IRequestsViewLauncher _requestsViewLauncher = requestsViewLauncher.EnsureArgumentIsNotNull();

    public ICancellable Process(IResponseSender responseSender, SmuAgreementsRequest smuAgreementsRequest)
    {
        var cancellationTokenSource = new CancellationTokenSource();

        var request = new SmuAgreementsInteractionRequest(responseSender, cancellationTokenSource);

        _requestsViewLauncher.ShowSmuAgreementsRequest(cancellationTokenSource.Token, smuAgreementsRequest).ContinueWith(t =>
        {
            // A faulted or cancelled task fails IsCompletedSuccessfully and takes the cancel
            // branch, so Result is read only from a task that succeeded.
            if (t.IsCompletedSuccessfully && t.Result == true)
            {
                Tracer.TraceInformation("User accepted all agreements. Sending response to service.");
                var result = request.SetSuccessResponse(ConvertToAllAgreementsAcceptedResponse(smuAgreementsRequest));
                Tracer.TraceInformation($"{nameof(request.SetSuccessResponse)} result: {result}");
            }
            else
            {
                Tracer.TraceInformation("User cancelled to accept agreements.");
                var result = request.SetCancelResponse();
                Tracer.TraceInformation($"{nameof(request.SetCancelResponse)} result: {result}");
            }

            // ContinueWith runs here for every task outcome, so the source is disposed after
            // whichever response was sent.
            cancellationTokenSource.Dispose();
        });

        return request;
    }

    /// <summary>
    /// Copies type, patch id and text from each requested item and sets Accepted to true regardless
    /// of the incoming value. An empty request gives an empty response list.
    /// </summary>
    private static SmuAgreementsResponse ConvertToAllAgreementsAcceptedResponse(SmuAgreementsRequest smuAgreementsRequest)
    {
        var smuAgreementsResponse = new SmuAgreementsResponse();
        foreach (var requestItem in smuAgreementsRequest.Agreements)
        {
            smuAgreementsResponse.Agreements.Add(new SmuAgreementItem
            {
                Type = requestItem.Type,
                PatchId = requestItem.PatchId,
                Text = requestItem.Text,
                Accepted = true
            });
        }

        return smuAgreementsResponse;
    }

    private sealed class SmuAgreementsInteractionRequest : BaseCancelableRequest
    {
        public SmuAgreementsInteractionRequest(IResponseSender responseSender, CancellationTokenSource cancellationTokenSource) : base(responseSender)
        {
            CanceledByService += (_, _) =>
            {
                // A cancel from the service cancels the token that the popup was shown with.
                cancellationTokenSource.Cancel();
            };
        }

        public bool SetSuccessResponse(SmuAgreementsResponse userResponse)
            => ResponseSender.SendResponse(RequestResult.Ok, userResponse);

        /// <summary>
        /// Delegates to the base Cancel, and its bool result is what the handler traces.
        /// </summary>
        public bool SetCancelResponse()
            => Cancel();
    }
}
