/*
 * RequestSsoProviders returns a ResultCode and passes the provider list to the given
 * ISsoRequestResult.OnResult; both URL getters look a provider up by its name.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x276e15e7)]
    public interface ISsoOptionsAvailabilityProvider : IUnknownInterface, IDisposable
    {
        ResultCode RequestSsoProviders(ISsoRequestResult callback);
        string GetProviderUrl(string providerName);
        string GetHelpUrl(string providerName);
    }
}
