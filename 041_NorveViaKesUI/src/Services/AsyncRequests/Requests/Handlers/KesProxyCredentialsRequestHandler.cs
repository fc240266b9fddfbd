/*
 * Defines a sealed proxy-credentials request handler that has no behavior of its own. Its
 * constructor passes the password encryptor and the credentials view launcher to
 * ProxyCredentialsRequestHandlerBase, so all request handling comes from that base class.
 */
using NorveVia.Kes.UI.Core.Services.Proxy;
using NorveVia.Kis.UI.Core;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.Services.Logging;
using NorveVia.Platform.UI.AsyncRequests.Requests;
using NorveVia.Platform.UI.AsyncRequests.Requests.Handlers;
using NorveVia.UI.Platform.AsyncRequests.Services;
using NorveVia.UI.Platform.Services.Menu;
using NorveVia.UI.Platform.Services.Proxy;

namespace NorveVia.Kes.UI.Services.AsyncRequests.Requests.Handlers
{
    public sealed class KesProxyCredentialsRequestHandler : ProxyCredentialsRequestHandlerBase
    {
        /// <summary>
        /// Both dependencies are passed on unchanged and are not checked for null here, so any
        /// check is left to the base constructor.
        /// </summary>
        public KesProxyCredentialsRequestHandler(IPasswordCrypt passwordEncryptor, IProxyCredentialsViewLauncher viewLauncher)
            : base(passwordEncryptor, viewLauncher)
        {
        }
    }
}
