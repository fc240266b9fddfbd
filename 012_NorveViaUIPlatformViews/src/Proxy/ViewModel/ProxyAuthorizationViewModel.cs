using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Proxy;

namespace NorveVia.UI.Platform.Views.Proxy.ViewModel
{
    /// <summary>
    /// The data context of the proxy authorization window: the credentials request it answers.
    /// Its launchers create it from the request (the Kis network launcher and Kart's credentials launcher).
    /// </summary>
    public class ProxyAuthorizationViewModel : BaseViewModel
    {
        public ProxyAuthorizationViewModel(ProxyCredentialsRequest proxyCredentialsRequest)
        {
            Request = Guard.EnsureArgumentIsNotNull(proxyCredentialsRequest);
        }

        public ProxyCredentialsRequest Request { get; }
    }
}
