/*
 * Defines two native struct views. The first is a 44-byte block of scan-setting values, each with
 * an override flag just before it. The second is a 524-byte pair that embeds a scan object,
 * protection settings, a flag and that override block. Both derive from PragueStruct and read and
 * write at offsets in Holder's memory, and the nested values are fetched from the parent's holder
 * at their offsets.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The layout runs as follows: flag at 0x8, bool at 0xc, uint at 0x10, flag at 0x14, mask at
    /// 0x18, flag at 0x1c and a 12-byte list at 0x20. It ends at 0x2C, exactly the declared 44
    /// bytes.
    /// </summary>
    [NativeStructInfo(Id = 993024, Size = 44)]
    public class Id0x000F2700 : PragueStruct
    {
        /// <summary>
        /// There are three ways to build one: wrap an existing holder, let a subclass pass its own
        /// id, or create a fresh struct with id 993024, which equals the attribute's Id.
        /// </summary>
        internal Id0x000F2700(IStructHolder holder) : base(holder) {}
        protected Id0x000F2700(UInt32 id) : base(id) {}
        public Id0x000F2700() : base(993024) {}

        public virtual Boolean UseCompoundPostponeSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0xc) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0xc, 4); GC.KeepAlive(this); }
        }

        public virtual uint CompoundPostponeSize
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x10); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x10, 4); GC.KeepAlive(this); }
        }

        public virtual uint DontBlockDetectDangerMask
        {
            get { var __holder = Holder; var __ret = Marshal.ReadInt32(__holder.GetValue(), 0x18); GC.KeepAlive(__holder); GC.KeepAlive(this); return (uint)__ret; }
            set { NativeFields.WriteUInt32(value, Holder, 0x18, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The list has a getter only, and its 12-byte slot runs to the struct's end.
        /// </summary>
        public virtual IExtendedList<uint> ExcludeByDetectTypeList
        {
            get { var __ret = NativeFields.GetUInt32List(Holder, 0x20, 12, 3); GC.KeepAlive(this); return __ret; }
        }

        /// <summary>
        /// Declaration order differs from memory order: this flag lies at 0x8, before the fields
        /// declared above it, and the offsets alone define the layout.
        /// </summary>
        public virtual Boolean PostponeSizeLimitOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x8) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x8, 1); GC.KeepAlive(this); }
        }

        public virtual Boolean DontBlockDetectDangerMaskOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x14) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x14, 1); GC.KeepAlive(this); }
        }

        public virtual Boolean ExcludeByDetectTypeListOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x1c) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x1c, 1); GC.KeepAlive(this); }
        }
    }

    /// <summary>
    /// The offsets chain from the sizes. ScanObject takes 80 bytes from 0x8 to 0x58, Settings takes
    /// 388 bytes to 0x1DC, the flag sits at 0x1DC, and the 44-byte override at 0x1E0 ends at 524,
    /// the declared Size.
    /// </summary>
    [NativeStructInfo(Id = 990720, Size = 524)]
    public class ScanObjectSettingsPair : PragueStruct
    {
        internal ScanObjectSettingsPair(IStructHolder holder) : base(holder) {}
        protected ScanObjectSettingsPair(UInt32 id) : base(id) {}
        public ScanObjectSettingsPair() : base(990720) {}

        public virtual ScanObject ScanObject
        {
            get { var __ret = NativeFields.GetScanObject(Holder, 0x8, 80, 0); GC.KeepAlive(this); return __ret; }
            // Assignment does not replace the embedded object: the setter fetches the nested
            // object through the getter and hands value to its op_Assign.
            set { this.ScanObject.op_Assign(value); }
        }

        public virtual ProtectionSettings Settings
        {
            get { var __ret = NativeFields.GetProtectionSettings(Holder, 0x58, 388, 1); GC.KeepAlive(this); return __ret; }
            set { Settings.op_Assign(value); }
        }

        public virtual Boolean ScanObjectSettingsPair2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var __holder = Holder; var __ret = Marshal.ReadByte(__holder.GetValue(), 0x1dc) != 0; GC.KeepAlive(__holder); GC.KeepAlive(this); return __ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NativeFields.WriteBool(value, Holder, 0x1dc, 1); GC.KeepAlive(this); }
        }

        public virtual Id0x000F2700 SettingsOverride
        {
            // The 44-byte length matches Id0x000F2700's declared Size, so that class's offsets
            // apply inside this struct starting from 0x1E0.
            get { var __ret = NativeFields.GetSettingsOverride(Holder, 0x1e0, 44, 3); GC.KeepAlive(this); return __ret; }
            set { SettingsOverride.op_Assign(value); }
        }
    }
}
