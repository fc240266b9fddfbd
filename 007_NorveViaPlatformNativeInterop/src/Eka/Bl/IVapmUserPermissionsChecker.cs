/*
 * Answers as a one-byte bool whether updating or removing the product given by productSid is
 * permitted.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x6ad024fd)]
    public interface IVapmUserPermissionsChecker : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool CanUpdateOrRemoveProduct(string productSid);
    }
}
