/*
 * Receives the outcome of a localized product name request, either a LocalizedProductNameInfo on
 * success or an int error code. Each method answers with a bool marshalled as a single byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0x68A98C37)]
    public interface ILocalizedProductNameProviderEvent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetLocalizedProductNameResult(LocalizedProductNameInfo info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetLocalizedProductNameError(int error);
    };
}
