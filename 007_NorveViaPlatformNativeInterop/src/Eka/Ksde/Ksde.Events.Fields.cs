using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The fields of the Ksde run parameters and adaptive scenario records that their Equals compares
    // besides the one each record reads itself at 0. The native layouts give no offsets: they are
    // inferred, fields in the order that Equals names them; a native text takes 32 bytes, a flag 1.
    // Texts are read as the record's own first text is read.

    public partial class ProductRunParams
    {
        public unsafe bool ForceRerun
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool Async
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 2) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 2) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    public partial class AdaptiveScenarioEventData
    {
        public unsafe string CurrentRegion => ReadChars(32);

        private unsafe string ReadChars(int offset)
        {
            var result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + offset)));
            GC.KeepAlive(this);
            return result;
        }
    }

    public partial class AdaptiveScenarioRedirectionEventData
    {
        public unsafe string CurrentRegion => ReadChars(32);

        public unsafe string PreviousRegion => ReadChars(64);

        private unsafe string ReadChars(int offset)
        {
            var result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + offset)));
            GC.KeepAlive(this);
            return result;
        }
    }

    public partial class AdaptiveScenarioProhibitedLocationEventData
    {
        public unsafe string Domain
        {
            get
            {
                var result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsCategorySettings
        {
            get { bool result = *((byte*)GetNativeValue() + 64) != 0; GC.KeepAlive(this); return result; }
        }
    }
}
