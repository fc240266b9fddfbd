/*
 * Event sink whose only notification, OnDispositionChanged, carries no data; the current
 * disposition can be read through
 * ISafeKidsIntegrationDispositionStatusProvider.GetSafeKidsIntegrationDisposition.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xa1c698f7)]
    public interface ISafeKidsIntegrationDispositionEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool OnDispositionChanged();
    }
}
