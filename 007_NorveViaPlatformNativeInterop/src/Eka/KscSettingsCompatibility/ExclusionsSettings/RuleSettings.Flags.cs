// The other two apply-to flags of RuleSettings, written from their callers (Equals) on the pattern of
// ApplyToKATA. The field layout is inferred from the callers: one byte per flag, in the order
// KATA, KICS, SIEM.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

public partial class RuleSettings
{
    public unsafe bool ApplyToKICS
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            byte value = *((byte*)GetNativeValue() + 1);
            GC.KeepAlive(this);
            return value != 0;
        }
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            *((byte*)GetNativeValue() + 1) = (byte)(value ? 1 : 0);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool ApplyToSIEM
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            byte value = *((byte*)GetNativeValue() + 2);
            GC.KeepAlive(this);
            return value != 0;
        }
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            *((byte*)GetNativeValue() + 2) = (byte)(value ? 1 : 0);
            GC.KeepAlive(this);
        }
    }
}
