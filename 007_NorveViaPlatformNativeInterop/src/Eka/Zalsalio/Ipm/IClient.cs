// The native IPM client of the Zalsalio product, as 052's IPM setting calls it (members as called; nothing
// here creates a proxy for it). Id: CRC-32 of the dotted native name zalsalio.ipm.IClient.
// Mode: its two members as the setting names them; the values are inferred (counted from zero).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Zalsalio.Ipm
{
    public enum Mode : uint
    {
        none = 0,
        forced = 1
    }

    [Interface(Id = 2971890287u)]
    public interface IClient : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCurrentState(ref Mode mode);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Switch(Mode mode);
    }
}
