/*
 * Observer told that UI warmup has finished; it receives the GUI process id as a 64-bit signed
 * value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xbae7492a)]
    public interface IUiWarmupObserver : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool UiWarmupFinished(Int64 guiPid);
    }
}
