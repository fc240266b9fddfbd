namespace NorveVia.Kis.UI.AsyncRequests.Common;

using NorveVia.Platform.NativeInterop.RequestQueue;

/// <summary>
/// An async request that needs no answer from the user: the handler does its work and answers
/// the service at once through <see cref="SetSuccessResponse"/>.
/// </summary>
public sealed class InteractionlessCancelableRequest : BaseCancelableRequest
{
    public InteractionlessCancelableRequest(IResponseSender responseSender)
        : base(responseSender)
    {
    }

    public bool SetSuccessResponse()
        => ResponseSender.SendResponse(RequestResult.Ok);
}
