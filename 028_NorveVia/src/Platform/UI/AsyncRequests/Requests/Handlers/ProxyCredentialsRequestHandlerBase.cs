/*
 * Handles a native request for proxy credentials by showing a credentials dialog and answering
 * once the user finishes. Process converts the request's endpoint and credentials into UI types
 * and wraps them in a ProxyCredentialsRequest with a completion callback. It hands that request to
 * the view launcher and returns it to the caller as the cancellation handle. The callback converts
 * the user's input back into the native type, encrypting the password, and sends either an Ok
 * response or a Canceled response through the supplied response sender.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.RequestQueue;
using NorveVia.Platform.NativeInterop;

using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Platform.Services.Proxy;

using IProxyAddress = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyEndpoint;
using IProxyCredentials = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentials;
using IProxyCredentialsRequest = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentialsRequest;
using IPasswordCrypt = NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure.IPasswordCrypt;

namespace NorveVia.Platform.UI.AsyncRequests.Requests.Handlers
{
    public abstract class ProxyCredentialsRequestHandlerBase
    {
        #region Constructors

        protected ProxyCredentialsRequestHandlerBase(IPasswordCrypt passwordEncryptor, IProxyCredentialsViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(passwordEncryptor, nameof(passwordEncryptor));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _passwordEncryptor = passwordEncryptor;
            _proxyCredentialsViewLauncher = viewLauncher;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns before the user answers; the response is sent later from the callback, whenever
        /// the dialog supplies its result.
        /// </summary>
        public virtual NativeInterop.Eka.ICancellable Process(IProxyCredentialsRequest request, RequestActionId actionId, IResponseSender responseSender)
        {
            Guard.ArgumentIsNotNull(request, nameof(request));

            Tracer.TraceInformation("Processing BlProxyCredentialsRequest");

            // Checked after tracing, so a request with missing credentials still leaves a trace
            // line before the guard rejects it.
            Guard.ArgumentIsNotNull(request.ProxyCredentials, "requestCredentials");

            var proxyCredentialsRequest = new ProxyCredentialsRequest(
                ConvertProxyAddress(request.ProxyEndpoint),
                ConvertProxyCredentials(request.ProxyCredentials),
                proxyCredentials =>
                {
                    // A null result is how the dialog signals cancellation here, and it becomes a
                    // Canceled response with no payload.
                    if (proxyCredentials != null)
                    {
                        responseSender.SendResponse(RequestResult.Ok, new NativeInterop.Eka.ProductPlatform.ProxyCredentialsResponse()
                        {
                            Credentials = ConvertProxyCredentials(proxyCredentials),
                            DoSaveProxyCredentials = proxyCredentials.ShouldSave
                        });

                        Tracer.TraceInformation("Proxy credentials request: Proxy credentials are provided and saved in settings.");
                    }
                    else
                    {
                        responseSender.SendResponse(RequestResult.Canceled);
                        Tracer.TraceInformation("Proxy credentials request: Request is canceled.");
                    }
                });

            _proxyCredentialsViewLauncher.ShowCredentialsDialog(proxyCredentialsRequest);

            return proxyCredentialsRequest;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// ShouldSave starts as true, so the dialog's save option defaults to on. The native
        /// password is never copied, which means the dialog starts with an empty password.
        /// </summary>
        private ProxyCredentials ConvertProxyCredentials(IProxyCredentials credentials)
        {
            var proxyCredentials = new ProxyCredentials()
            {
                ShouldSave = true
            };

            //Warning: password can be saved into settings only
            if (!string.IsNullOrEmpty(credentials.Login))
                proxyCredentials.Login = credentials.Login;

            return proxyCredentials;
        }

        private IProxyCredentials ConvertProxyCredentials(ProxyCredentials credentials)
        {
            var iCredentials = new IProxyCredentials
            {
                Login = credentials.Login
            };

            // The UI password is not sent as entered: it goes through EncryptBinary, and the
            // resulting bytes are appended to the native Password collection.
            iCredentials.Password.AddRange(_passwordEncryptor.EncryptBinary(credentials.Password));

            return iCredentials;
        }

        private ProxyAddress ConvertProxyAddress(IProxyAddress proxyEndpoint)
        {
            return new ProxyAddress(proxyEndpoint.Host, proxyEndpoint.Port);
        }

        #endregion

        #region Private and Trivial Fields

        private readonly IPasswordCrypt _passwordEncryptor;
        private readonly IProxyCredentialsViewLauncher _proxyCredentialsViewLauncher;

        static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.AsyncRequests);

        #endregion
    }
}
