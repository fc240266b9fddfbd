/*
 * Factory that creates marketplace services for a given IUcpClient. It returns a ResultCode and
 * passes the created services back in an out argument.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=534017146)]
    public interface IMarketplaceServicesFactory : IUnknownInterface, IDisposable
    {
        ResultCode CreateMarketplaceServices(IUcpClient agent, out IMarketplaceServices provider);
    }
}
