/*
 * Callback contract, interface id 1024224844, that takes a message string and returns a bool
 * marshalled as one byte. The event sink in this assembly replies true.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1024224844)]
    public interface IAntiTheftBlockingWindowContextChangedEvents
        : IUnknownInterface, IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnContextChanged(string message);
    }
}
