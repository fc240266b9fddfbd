namespace NorveVia.Kis.UI.AsyncRequests.Common;

using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Base of the async requests that the view shows and either side can cancel: the user through
/// <see cref="Cancel"/>, which answers the service with <see cref="RequestResult.Canceled"/>, or the
/// service through <see cref="ICancellable.Cancel"/>, which raises <see cref="CanceledByService"/>.
/// </summary>
public abstract class BaseCancelableRequest : ICancelableRequest, ICancellable, IUnknownInterface
{
    protected BaseCancelableRequest(IResponseSender responseSender)
    {
        Guard.ArgumentIsNotNull(responseSender, nameof(responseSender));

        ResponseSender = responseSender;
    }

    public event EventHandler CanceledByService;

    public bool IsCanceledByService { get; private set; }

    protected IResponseSender ResponseSender { get; }

    public bool Cancel()
        => ResponseSender.SendResponse(RequestResult.Canceled);

    ResultCode ICancellable.Cancel()
    {
        IsCanceledByService = true;
        CanceledByService?.Invoke(this, EventArgs.Empty);

        return ResultCode.sOk;
    }

    /// <summary>
    /// No further interfaces are exposed through this object.
    /// </summary>
    public T QueryInterface<T>() => throw new NotSupportedException();
}
