/*
 * Callback given to ISsoOptionsAvailabilityProvider.RequestSsoProviders; OnResult receives the
 * SsoProviderOption list and answers with a one-byte bool.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x8de5ce22)]
    public interface ISsoRequestResult : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)] bool OnResult(IList<SsoProviderOption> ssoProviders);
    }
}
