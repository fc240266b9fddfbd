/*
 * Declares one callback that reports changed heuristic information and returns a one-byte bool. It
 * also declares a 24-byte sequential struct marked as a native C++ class.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    [Interface( Id = 1101349659U)]
    public interface IHeuristicInfoProviderEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnHeuristicInfoChanged();
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct HeuristicInfoProviderEventsStub
    {
        /// <summary>
        /// Only 8 bytes are declared; Size = 24 sets the full length.
        /// </summary>
        private long aghp;
    }
}
