/*
 * Routes requests from the async request queue to handlers by action id. The base class supplies
 * each request's id, payload and response sender to Process. Process picks a handler, casts the
 * payload to the type that handler expects and returns the handler's cancelable handle. Handlers
 * sit behind Lazy, so each is built only when its first request arrives.
 */
namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests;

using System;
using NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers;
using NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers.Fde;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.Platform.UI.AsyncRequests.Requests.Handlers;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

public sealed class KesAsyncRequestDispatcher : BaseAsyncRequestDispatcher
{
    /// <summary>
    /// Lazy wrappers defer building each handler, and with it its dependencies, until Value is
    /// first read in Process.
    /// </summary>
    private readonly Lazy<FdeBitlockerPasswordRequestHandler> _fdeBitlockerPasswordRequestHandler;
    private readonly Lazy<FdeBitlockerRecoveryKeyPathRequestHandler> _fdeBitlockerRecoveryKeyPathRequestHandler;
    private readonly Lazy<OpenUrlRequestHandler> _openUrlRequestHandler;
    private readonly Lazy<ProxyCredentialsRequestHandler> _proxyCredentialsRequestHandler;

    public KesAsyncRequestDispatcher(
        AsyncRequestQueue queue,
        ResponseSenderFactory responseSenderFactory,
        Lazy<FdeBitlockerPasswordRequestHandler> fdeBitlockerPasswordRequestHandler,
        Lazy<FdeBitlockerRecoveryKeyPathRequestHandler> fdeBitlockerRecoveryKeyPathRequestHandler,
        Lazy<OpenUrlRequestHandler> openUrlRequestHandler,
        Lazy<ProxyCredentialsRequestHandler> proxyCredentialsRequestHandler)
        : base(queue, responseSenderFactory)
    {
        Guard.ArgumentIsNotNull(queue, nameof(queue));
        Guard.ArgumentIsNotNull(responseSenderFactory, nameof(responseSenderFactory));

        _fdeBitlockerPasswordRequestHandler = Guard.EnsureArgumentIsNotNull(fdeBitlockerPasswordRequestHandler);
        _fdeBitlockerRecoveryKeyPathRequestHandler = Guard.EnsureArgumentIsNotNull(fdeBitlockerRecoveryKeyPathRequestHandler);
        _openUrlRequestHandler = Guard.EnsureArgumentIsNotNull(openUrlRequestHandler);
        _proxyCredentialsRequestHandler = Guard.EnsureArgumentIsNotNull(proxyCredentialsRequestHandler);

        // Started only after every handler field is assigned, so any request the base processes
        // from here on finds its handler in place rather than null.
        StartProcessingQueue();
    }

    protected override ICancellable Process(RequestActionId actionId, EkaStruct request, IResponseSender responseSender)
    {
        // All six BitLocker password and PIN ids share one handler and the
        // PasswordComplexitySettings payload. The recovery key path id ignores the payload, while
        // OpenUrl and proxy credentials cast to their own request types. Any other id throws
        // UnexpectedValueException instead of returning a handle, and that includes a value added
        // to RequestActionId without a case here.
        ICancellable result = actionId switch
        {
            RequestActionId.BitlockerAskInitialPassword or RequestActionId.BitlockerChangePasswordAfterRecovery or
                RequestActionId.BitlockerChangePasswordAutoRenew or RequestActionId.BitlockerAskInitialPin or
                RequestActionId.BitlockerChangePinAfterRecovery or RequestActionId.BitlockerChangePinAutoRenew
                => _fdeBitlockerPasswordRequestHandler.Value.Process(request.Cast<PasswordComplexitySettings>(), actionId,
                    responseSender),

            RequestActionId.BitlockerAskRecoveryKeyPath => _fdeBitlockerRecoveryKeyPathRequestHandler.Value.Process(responseSender),

            RequestActionId.OpenUrl => _openUrlRequestHandler.Value.Process(request.Cast<OpenUrlRequest>(), responseSender),

            RequestActionId.ProxyCredentialsRequest => _proxyCredentialsRequestHandler.Value.Process(request.Cast<ProxyCredentialsRequest>(),
                actionId, responseSender),

            _ => throw new UnexpectedValueException(actionId)
        };

        return result;
    }
}
