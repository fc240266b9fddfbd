/*
 * Builds an IPortalAuthTokenProvider from a given IUcpClient. It returns a ResultCode and hands
 * the provider out through an out parameter.
 */
using System;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade {
    [Interface(Id = 0xAD883187)]
    public interface IPortalAuthTokenProviderFactory : IUnknownInterface, IDisposable {
        ResultCode CreateAuthTokenProvider(IUcpClient client, out IPortalAuthTokenProvider provider);
    }
}
