// The system watcher service fields that SwUpdEkaSettings5.Equals compares and the settings code
// reads. The layout is inferred, as the other inferred records of this assembly are: LogsPath, which
// the file reads at offset 0, stays there, and the missing fields follow in the order Equals reads
// them (texts 32 bytes, flags 1 byte, counts, masks and key codes 4 bytes at their natural boundary).
// The real offsets are not known.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    public partial class SwUpdEkaSettings5
    {
        /// <summary>
        /// A new native record, as the system watcher service settings controller starts from.
        /// </summary>
        public SwUpdEkaSettings5()
            : this(NativePragueStruct.Create(0x55BEC800u))
        {
        }

        public bool SkipTrusted { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(32); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(32, value); }

        public bool LogUserActivity { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(33); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(33, value); }

        public bool LimitRollbackHistory { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(34); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(34, value); }

        public uint RollbackHistorySize { get => GetUInt(36); set => SetUInt(36, value); }

        public uint FeaturesMask { get => GetUInt(40); set => SetUInt(40, value); }

        public uint EventStorageSize { get => GetUInt(44); set => SetUInt(44, value); }

        public bool SignedAsTrusted { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(48); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(48, value); }

        public bool KnownByKsnAsTrusted { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(49); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(49, value); }

        public uint RescanPeriodBegin { get => GetUInt(52); set => SetUInt(52, value); }

        public uint RescanPeriodEnd { get => GetUInt(56); set => SetUInt(56, value); }

        public unsafe string ConfigPath
        {
            get
            {
                var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public uint AntiBlockerKeyCode { get => GetUInt(96); set => SetUInt(96, value); }

        private unsafe bool GetFlag(int offset)
        {
            bool result = *((byte*)GetNativeValue() + offset) != 0;
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void SetFlag(int offset, bool value)
        {
            *((byte*)GetNativeValue() + offset) = value ? (byte)1 : (byte)0;
            GC.KeepAlive(this);
        }

        private unsafe uint GetUInt(int offset)
        {
            uint result = *(uint*)((byte*)GetNativeValue() + offset);
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void SetUInt(int offset, uint value)
        {
            *(uint*)((byte*)GetNativeValue() + offset) = value;
            GC.KeepAlive(this);
        }
    }
}
