/*
 * Switches memory tracing on or off. Each call reports success only as a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    [Interface ( Id = 0x6402D08B )]
    public interface IMemoryTraceControl : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool EnableMemoryTrace();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool DisableMemoryTrace();
    }
}
