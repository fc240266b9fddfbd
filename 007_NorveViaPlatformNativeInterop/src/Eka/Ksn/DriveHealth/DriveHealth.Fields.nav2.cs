// The fields that DriveData's and SmartAttribute's Equals read and their files do not hold.
// The native layout gives no offsets: inferred, laid out one after another in the order the code
// names them, after the fields the files read at 0 (DriveData.Model, SmartAttribute.Id); texts
// 32-byte native text buffers as Model, sizes and byte counts 8-byte values, the kinds, versions,
// ids and readings 4-byte values, the attribute list a 24-byte native vector, the raw SMART
// value 6 bytes.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.DriveHealth
{
    public partial class DriveData
    {
        public unsafe string Serial
        {
            get { string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string Firmware
        {
            get { string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe ulong Size
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 96); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint DriveType
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 104); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Health
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 108); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint PowerOnHours
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 112); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Temperature
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 116); System.GC.KeepAlive(this); return result; }
        }

        public unsafe ulong TotalWritten
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 120); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint DriveInterface
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 128); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint MajorVersionDb
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 132); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint MinorVersionDb
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 136); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Flags
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 140); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Vid
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 144); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Pid
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 148); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint UsbControllerType
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 152); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<SmartAttribute> Attributes
        {
            get { IList<SmartAttribute> result = new SmartAttributeList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 160)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string InterfaceChain
        {
            get { string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 184))); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class SmartAttribute
    {
        public unsafe byte Threshold
        {
            get { var result = *((byte*)GetNativeValue() + 1); System.GC.KeepAlive(this); return result; }
            set { *((byte*)GetNativeValue() + 1) = value; System.GC.KeepAlive(this); }
        }

        public unsafe FieldByteBuffer RawValues
        {
            get { var result = new FieldByteBuffer(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 2), 6); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint Type
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 8); System.GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = value; System.GC.KeepAlive(this); }
        }

        public unsafe uint Extension
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 12); System.GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 12) = value; System.GC.KeepAlive(this); }
        }

        public unsafe uint ReadMode
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 16); System.GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 16) = value; System.GC.KeepAlive(this); }
        }

        public unsafe ulong CalculatedValue
        {
            get { var result = *(ulong*)((byte*)GetNativeValue() + 24); System.GC.KeepAlive(this); return result; }
            set { *(ulong*)((byte*)GetNativeValue() + 24) = value; System.GC.KeepAlive(this); }
        }
    }
}
