/*
 * Routes queued asynchronous requests by action id to one of three handlers, each resolved lazily.
 * Process is overridden to cast the generic request struct to the type its handler expects, then
 * returns the cancellable the handler gives back. A handler is constructed only when the first
 * request for its action arrives. Queue processing is started as the final constructor step, after
 * every handler field is assigned.
 */
using System;

using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Kart.UI.Requests.Handlers;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.Platform.UI.AsyncRequests.Requests.Handlers;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services.AsyncRequests.Requests
{
    public sealed class AsyncRequestDispatcher : BaseAsyncRequestDispatcher
    {
        /// <summary>
        /// Wrapped in Lazy so that each handler is built only when a request for its action is
        /// first processed.
        /// </summary>
        private readonly Lazy<ProxyCredentialsRequestHandler> _proxyCredentialsRequestHandler;
        private readonly Lazy<DumpRequestHandler> _dumpRequestHandler;
        private readonly Lazy<SmuAgreementsRequestHandler> _smuAgreementsRequestHandler;

        public AsyncRequestDispatcher(
            AsyncRequestQueue queue,
            ResponseSenderFactory responseSenderFactory,
            Lazy<ProxyCredentialsRequestHandler> proxyCredentialsRequestHandler,
            Lazy<DumpRequestHandler> dumpRequestHandler,
            Lazy<SmuAgreementsRequestHandler> smuAgreementsRequestHandler)
            : base(queue, responseSenderFactory)
        {
            _proxyCredentialsRequestHandler = proxyCredentialsRequestHandler.EnsureArgumentIsNotNull(nameof(proxyCredentialsRequestHandler));
            _dumpRequestHandler = dumpRequestHandler.EnsureArgumentIsNotNull(nameof(dumpRequestHandler));
            _smuAgreementsRequestHandler = smuAgreementsRequestHandler.EnsureArgumentIsNotNull(nameof(smuAgreementsRequestHandler));

            // Runs last so that the three handler fields are already set when Process runs for a
            // queued request.
            StartProcessingQueue();
        }

        protected override ICancellable Process(RequestActionId actionId, EkaStruct request, IResponseSender responseSender)
        {
            // Each case casts the EkaStruct to its handler's request type. The proxy handler also
            // receives the action id, with a different argument order. Any other action id throws
            // UnexpectedValueException, so each new action needs its own case here.
            return actionId switch
            {
                RequestActionId.ProxyCredentialsRequest =>
                    _proxyCredentialsRequestHandler.Value.Process(request.Cast<ProxyCredentialsRequest>(), actionId, responseSender),
                RequestActionId.ShowKartSmuAgreements =>
                    _smuAgreementsRequestHandler.Value.Process(responseSender, request.Cast<SmuAgreementsRequest>()),
                RequestActionId.ShowKartDumpReportBalloon =>
                    _dumpRequestHandler.Value.Process(responseSender, request.Cast<DumpReportRequest>()),
                _ => throw new UnexpectedValueException(actionId)
            };
        }
    }
}
