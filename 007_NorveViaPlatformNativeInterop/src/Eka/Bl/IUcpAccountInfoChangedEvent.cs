/*
 * Event sink that receives the new AccountProfileInfo when account info changes; the same type can
 * be read on demand from IUcpAccountInfoProvider.GetAccountInfo.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x792042a7)]
    public interface IUcpAccountInfoChangedEvent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool OnAccountInfoChanged(AccountProfileInfo newInfo);
    }
}
