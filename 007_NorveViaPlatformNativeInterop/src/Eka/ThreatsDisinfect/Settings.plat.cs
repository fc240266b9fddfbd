// The threats disinfector service's settings record, which the settings manager reads and saves through
// the service manager (Kis.UI.Services.Settings.ThreatsDisinfectorSettings, an EkaServiceManagerSettingsBase
// that makes a new record with new()). Written in the style of its generated neighbours with the two
// rollback flags the system watcher settings page reads and sets; their offsets (0 and 1, one byte each)
// are inferred. The code gives no native struct id for it, so it carries no NativeStructInfo of its own.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ThreatsDisinfect
{
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        public unsafe bool RbEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *(byte*)GetNativeValue() != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *(byte*)GetNativeValue() = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool RbAskUser
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }
}
