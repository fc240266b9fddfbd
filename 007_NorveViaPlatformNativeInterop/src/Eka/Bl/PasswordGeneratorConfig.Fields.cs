// The password generator fields that PasswordGeneratorConfig.Equals compares and the registration
// form's generated-password settings set. The layout is inferred, in the order Equals reads them:
// MinLength at offset 0 (given), MaxLength 4 bytes after it, the three flags one byte each, then the
// special characters (a 32-byte native text at an 8-byte boundary). The real offsets are not known.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class PasswordGeneratorConfig
    {
        public PasswordGeneratorConfig() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2502128931u)) {}

        public unsafe uint MaxLength
        {
            get { uint result = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }

        public unsafe bool UseLatinDowncase
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 8) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 8) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool UseLatinUppercase
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 9) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 9) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool UseDigits
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 10) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 10) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe string SpecialChars
        {
            get
            {
                string result = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16)));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 16), value);
                GC.KeepAlive(this);
            }
        }
    }
}
