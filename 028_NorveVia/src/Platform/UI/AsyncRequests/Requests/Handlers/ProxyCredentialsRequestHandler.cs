/*
 * Handles a native request for proxy credentials by showing a credentials dialog and answering the
 * native side through the response sender once the dialog completes. Process converts the native
 * endpoint and credentials into a UI-side request whose callback receives the dialog's result.
 * Non-null credentials are converted back, with the password encrypted by the injected
 * IPasswordCrypt, and sent with Ok. A null result is sent as Canceled. The UI request is handed
 * back as an ICancellable so the caller can cancel it.
 */
namespace NorveVia.Platform.UI.AsyncRequests.Requests.Handlers
{
    using NorveVia.Kis.UI.AsyncRequests.Common;
    using NorveVia.Kis.UI.AsyncRequests.Common.Handlers;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.RequestQueue;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Proxy;
    using ProxyCredentials = NorveVia.UI.Core.Services.ProxyCredentials;
    using ProxyCredentialsRequest = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentialsRequest;

    public sealed class ProxyCredentialsRequestHandler
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.AsyncRequests);

        private readonly IProxyCredentialsViewLauncher _proxyCredentialsViewLauncher;
        /// <summary>
        /// Used only when credentials go back to the native form, to turn the password into the
        /// encrypted binary the native structure holds.
        /// </summary>
        private readonly IPasswordCrypt _passwordEncryptor;

        public ProxyCredentialsRequestHandler(IPasswordCrypt passwordEncryptor, IProxyCredentialsViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(passwordEncryptor, nameof(passwordEncryptor));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            this._passwordEncryptor = passwordEncryptor;
            this._proxyCredentialsViewLauncher = viewLauncher;
        }

        /// <summary>
        /// Returns as soon as the dialog has been launched; the response is sent later from the
        /// callback, so it is not sent within this call.
        /// </summary>
        public ICancellable Process(ProxyCredentialsRequest request, RequestActionId actionId, IResponseSender responseSender)
        {
            Guard.ArgumentIsNotNull(request, nameof(request));

            Tracer.TraceInformation("Processing BlProxyCredentialsRequest");
            var requestCredentials = request.ProxyCredentials;
            Guard.ArgumentIsNotNull(requestCredentials, nameof(requestCredentials));

            // The callback is the only place a response is sent, so each dialog result produces
            // exactly one SendResponse call.
            var proxyCredentialsRequest = new NorveVia.UI.Platform.Services.Proxy.ProxyCredentialsRequest(
                ConvertProxyAddress(request.ProxyEndpoint),
                ConvertProxyCredentials(request.ProxyCredentials),
                proxyCredentials =>
                {
                    // A null result is answered as Canceled with no credentials attached.
                    if (proxyCredentials is not null)
                    {
                        // DoSaveProxyCredentials takes the ShouldSave flag from the dialog's
                        // result.
                        responseSender.SendResponse(RequestResult.Ok, new ProxyCredentialsResponse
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
            // The dialog is shown before the request is returned, so the caller gets a request
            // that is already on screen.
            this._proxyCredentialsViewLauncher.ShowCredentialsDialog(proxyCredentialsRequest);
            return proxyCredentialsRequest;
        }

        /// <summary>
        /// Native to UI conversion: only Login is copied, and only when it is non-empty, so an
        /// empty or null login leaves the UI Login at its default. ShouldSave starts as true.
        /// </summary>
        private ProxyCredentials ConvertProxyCredentials(NativeInterop.Eka.ProductPlatform.ProxyCredentials credentials)
        {
            var proxyCredentials = new ProxyCredentials 
            {
                ShouldSave = true,
            };
         
            if (!string.IsNullOrEmpty(credentials.Login))
            {
                proxyCredentials.Login = credentials.Login;
            }
            
            return proxyCredentials;
        }

        /// <summary>
        /// UI to native conversion: Login is copied as is, and the password is encrypted to binary
        /// and appended to the native Password collection.
        /// </summary>
        private NativeInterop.Eka.ProductPlatform.ProxyCredentials ConvertProxyCredentials(ProxyCredentials credentials)
        {
            var nativeCredentials = new NativeInterop.Eka.ProductPlatform.ProxyCredentials
            {
                Login = credentials.Login,
            };

            nativeCredentials.Password.AddRange(_passwordEncryptor.EncryptBinary(credentials.Password));

            return nativeCredentials;
        }

        /// <summary>
        /// Host and port are copied unchanged into the UI-side address.
        /// </summary>
        private ProxyAddress ConvertProxyAddress(ProxyEndpoint proxyEndpoint) => new ProxyAddress(proxyEndpoint.Host, proxyEndpoint.Port);
    }
}
