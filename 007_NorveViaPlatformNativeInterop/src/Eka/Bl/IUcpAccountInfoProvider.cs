/*
 * Returns the current AccountProfileInfo, the same type that IUcpAccountInfoChangedEvent receives
 * on each change.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x2647d213)]
    public interface IUcpAccountInfoProvider : IUnknownInterface, IDisposable
    {
        AccountProfileInfo GetAccountInfo();
    }
}
