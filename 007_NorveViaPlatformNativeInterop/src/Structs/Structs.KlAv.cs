/*
 * Maps several native structures onto managed wrapper classes: detected objects, prompts for an
 * action or a password, scan object settings, task and protection statistics, and postpone
 * options. Each class states its native struct Id and byte Size in NativeStructInfo. Each property
 * reads or writes one field at a fixed offset and width in the block reached through this.Holder,
 * using NativeInteropWrapper. The classes keep no fields of their own, so every get and set calls
 * the wrapper again. A derived class extends its base's layout, with its own fields starting at
 * the base's Size, for example AskObjectAction at 0x4a0 and AskObjectPassword at 0x4c8.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Wrappers;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// AV object information
    /// </summary>
    [NativeStructInfo(Id = 0x000f2300, Size = 0x000004a0)]
    public class InfectedObjectInfo : DetectObjectInfo
    {
        /// <summary>
        /// Object non cured reason
        /// </summary>
        public virtual uint NonCuredReason
        {
            get
            {
                // Reads the 4-byte field at offset 0x218 of the native block behind Holder. The
                // third argument is the field width. The fourth argument counts 0, 1, 2… in
                // declaration order within each class, here 0, so a property added to a class
                // takes the next unused number.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000218, 0x00000004, 0x00000000);
                // Keeps this wrapper reachable until the native read has returned. Without it, the
                // object could be collected while Holder's memory is still being read, and any
                // cleanup tied to the object could run.
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                // The setter passes the value first and leaves out the ordinal. Its offset and
                // width must match the getter's exactly, or writes land where reads never look.
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000218, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parent object name
        /// </summary>
        public virtual string ArchiveObject
        {
            get
            {
                // String fields take a 0x10-byte slot in the layout, here 0x230 to 0x23f. The text
                // is converted through the ANSI string reader rather than stored inline in those
                // 16 bytes.
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x00000230, 0x00000010, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                // Any handling of a null or empty value is left to WriteStringAnsi; this accessor
                // passes the value through unchanged.
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x00000230, 0x00000010);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Bad object name
        /// </summary>
        public virtual string DetectObject
        {
            get
            {
                // Lies at 0x220, before ArchiveObject, even though it is declared after it. The
                // native order comes from the offsets, not from the order of the properties. The
                // bytes 0x21c to 0x21f, between NonCuredReason and this slot, are reached by no
                // property here.
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x00000220, 0x00000010, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x00000220, 0x00000010);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unique Id
        /// </summary>
        public virtual ulong UniqueId
        {
            get
            {
                // An 8-byte field at 0x240, right after the two 16-byte string slots (0x220 + 2 ×
                // 0x10 = 0x240).
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000240, 0x00000008, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000240, 0x00000008);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Completion status
        /// </summary>
        public virtual ulong CompletionStatus
        {
            get
            {
                // Follows UniqueId directly: 0x240 + 8 = 0x248.
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000248, 0x00000008, 0x00000004);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000248, 0x00000008);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Detect all objects data
        /// </summary>
        public virtual IExtendedList<sbyte> DetectAllObjects
        {
            // There is no setter, so the list cannot be replaced through this property; only the
            // getter's result is available.
            get
            {
                // The array slot is 0x10 bytes, 0x250 to 0x25f, the same width as the string
                // slots. The elements themselves are read through ReadArraySByte.
                var _ret_val = NativeInteropWrapper.ReadArraySByte(this.Holder, 0x00000250, 0x00000010, 0x00000005);
                GC.KeepAlive(this);
                return _ret_val;
            }
        }

        /// <summary>
        /// Scan Base Time
        /// </summary>
        public virtual uint ScanningBasesTime
        {
            get
            {
                // A 32-bit field at 0x260. It is separate from ScanningBasesTime64 at 0x440, and
                // writing one does not change the other.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000260, 0x00000004, 0x00000006);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000260, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// QB object id
        /// </summary>
        public virtual ulong QBObjectId
        {
            get
            {
                // Offset 0x268 is also used by AskObjectAction.ActionObjectId. On an
                // AskObjectAction, both properties read and write the same 8 bytes.
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000268, 0x00000008, 0x00000007);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000268, 0x00000008);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 4-byte field at 0x270. The 4 bytes after it bring the layout to 0x278, where the
        /// embedded DetectSettings begins.
        /// </summary>
        public virtual uint DetectVirusId
        {
            get
            {
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000270, 0x00000004, 0x00000008);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000270, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An embedded ProtectionSettings of 0x1c8 bytes, from 0x278 up to 0x440 (0x278 + 0x1c8 =
        /// 0x440), which is exactly where ScanningBasesTime64 starts.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.ProtectionSettings DetectSettings
        {
            get
            {
                // Each access calls ReadStruct again with the offset, byte size and ordinal.
                // Nothing here keeps the result between calls.
                var _ret_val = NativeInteropWrapper.ReadStruct<NorveVia.Platform.NativeInterop.Structs.ProtectionSettings>(this.Holder, 0x00000278, 0x000001c8, 0x00000009);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                // Unlike the scalar setters, WriteStruct also takes the ordinal (9), the same one
                // the getter passes.
                NativeInteropWrapper.WriteStruct(value, this.Holder, 0x00000278, 0x000001c8, 0x00000009);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scan Base Time (64-bit)
        /// </summary>
        public virtual ulong ScanningBasesTime64
        {
            get
            {
                // Placed right after the embedded settings block at 0x440, 8 bytes wide, ending at
                // 0x448.
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000440, 0x00000008, 0x0000000a);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000440, 0x00000008);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// AV object information
    /// </summary>
    [NativeStructInfo(Id = 0x000f0800, Size = 0x000004c8)]
    public class AskObjectAction : InfectedObjectInfo
    {
        /// <summary>
        /// Action that must be executed to process object
        /// </summary>
        public virtual uint DefaultAction
        {
            get
            {
                // AskObjectAction's own fields begin at 0x4a0, the Size of InfectedObjectInfo.
                // DefaultAction sits at 0x4a4 because ScanTaskId takes 0x4a0.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004a4, 0x00000004, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004a4, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Action that must be executed to exclude from processing
        /// </summary>
        public virtual uint ExcludeAction
        {
            get
            {
                // At 0x4a8, the next 4-byte slot after DefaultAction.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004a8, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004a8, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mask of all selected actions
        /// </summary>
        public virtual uint ActionsMask
        {
            get
            {
                // At 0x4b0. ActionsAll, declared after this property, sits before it at 0x4ac.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004b0, 0x00000004, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004b0, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Mask of selected actions for all threats
        /// </summary>
        public virtual uint ActionsAll
        {
            get
            {
                // Fills 0x4ac, between ExcludeAction (0x4a8) and ActionsMask (0x4b0).
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004ac, 0x00000004, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004ac, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Action result
        /// </summary>
        public virtual uint ResultAction
        {
            get
            {
                // At 0x4b4, directly after ActionsMask.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004b4, 0x00000004, 0x00000004);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004b4, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Apply to all
        /// </summary>
        public virtual uint ApplyToAll
        {
            get
            {
                // Stored as a 4-byte unsigned number at 0x4b8, not as a bool, so any nonzero value
                // is passed through as is.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004b8, 0x00000004, 0x00000005);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004b8, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reserved
        /// </summary>
        public virtual uint Reserved0
        {
            get
            {
                // At 0x4bc, just before the Reserved1 flag.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004bc, 0x00000004, 0x00000006);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004bc, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reserved
        /// </summary>
        public virtual bool Reserved1
        {
            // MarshalAs(U1) on the accessor only affects marshalling of the managed call. The
            // native field width comes from the size argument, which is 4 here.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x4c0 that ends at 0x4c4. The class Size of 0x4c8 leaves the
                // last 4 bytes unused by any property.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x000004c0, 0x00000004, 0x00000007);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x000004c0, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Takes the first 4 bytes of the derived part, at 0x4a0 = the base Size, even though it is
        /// declared near the end of the class.
        /// </summary>
        public virtual uint ScanTaskId
        {
            get
            {
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x000004a0, 0x00000004, 0x00000008);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x000004a0, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Uses offset 0x268, the same 8 bytes as the inherited QBObjectId, so setting either one
        /// changes what the other returns.
        /// </summary>
        public virtual ulong ActionObjectId
        {
            get
            {
                // The ordinal is 9, this property's position in AskObjectAction, even though the
                // offset falls inside the base class's part of the layout.
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000268, 0x00000008, 0x00000009);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000268, 0x00000008);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Ask object password
    /// </summary>
    [NativeStructInfo(Id = 0x000f0900, Size = 0x000004d8)]
    public class AskObjectPassword : AskObjectAction
    {
        /// <summary>
        /// Password
        /// </summary>
        public virtual string Password
        {
            get
            {
                // Starts at 0x4c8, the Size of AskObjectAction. 0x4c8 + 0x10 = 0x4d8, the Size
                // declared for this class, so the password slot fills the derived part exactly.
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x000004c8, 0x00000010, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                // Written through the same ANSI string writer as the other text fields, into the
                // 16-byte slot at 0x4c8.
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x000004c8, 0x00000010);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Scan object
    /// </summary>
    [NativeStructInfo(Id = 0x000f1100, Size = 0x00000068)]
    public class ScanObject : PragueStruct
    {
        /// <summary>
        /// Wraps native memory already held by the given holder, so properties read and write that
        /// existing block.
        /// </summary>
        internal ScanObject(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// Lets a derived class pass its own struct Id to the base instead of this class's Id.
        /// </summary>
        protected ScanObject(uint id) : base(id)
        {
        }
        /// <summary>
        /// Passes 0x000f1100, the same Id as the NativeStructInfo attribute on this class; the two
        /// must be kept in step.
        /// </summary>
        public ScanObject() : base(0x000f1100)
        {
        }

        /// <summary>
        /// Check is bad object detect enabled
        /// </summary>
        public virtual bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // At 0x3c, between Recursive (0x38) and System (0x40), even though it is declared
                // first.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x0000003c, 0x00000004, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x0000003c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Check is recursive scan need
        /// </summary>
        public virtual bool Recursive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // At 0x38, the first flag after the two string slots (0x28 + 0x10 = 0x38).
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000038, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000038, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Check is scan for system files
        /// </summary>
        public virtual bool System
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Inside ScanObject, the simple name System refers to this property, not the
                // namespace. Code added here that needs the namespace has to write global::System.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000040, 0x00000004, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000040, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Object type
        /// </summary>
        public virtual uint ObjectType
        {
            get
            {
                // The lowest offset used in ScanObject, 0x10. ScanObject and TaskStatistics both
                // place their first property at 0x10.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000010, 0x00000004, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000010, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scan objects
        /// </summary>
        public virtual string ScanObjects
        {
            get
            {
                // The slot runs 0x28 to 0x37. DisplayScanObjects, declared after this property,
                // comes first in the layout at 0x18.
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x00000028, 0x00000010, 0x00000004);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x00000028, 0x00000010);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Display name of scan objects
        /// </summary>
        public virtual string DisplayScanObjects
        {
            get
            {
                // Occupies 0x18 to 0x27, between ObjectType (0x10, 4 bytes plus 4 unused) and
                // ScanObjects.
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x00000018, 0x00000010, 0x00000005);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x00000018, 0x00000010);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Follow symbolic links
        /// </summary>
        public virtual bool FollowSymlinks
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x44, following System at 0x40.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000044, 0x00000004, 0x00000006);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000044, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Do not expand environment variables
        /// </summary>
        public virtual bool NoEnvExpand
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x48.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000048, 0x00000004, 0x00000007);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000048, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enumeration provider
        /// </summary>
        public virtual uint EnumerationProvider
        {
            get
            {
                // A plain 4-byte number at 0x4c. No range is checked on set, so any uint is
                // written.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000004c, 0x00000004, 0x00000008);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000004c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Randomize object queue
        /// </summary>
        public virtual bool RandomizeObjectQueue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x50.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000050, 0x00000004, 0x00000009);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000050, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// File queue size
        /// </summary>
        public virtual uint FileQueueSize
        {
            get
            {
                // A 4-byte unsigned count at 0x54. Zero or any other value is written without
                // checks.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000054, 0x00000004, 0x0000000a);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000054, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Resolve shortcuts
        /// </summary>
        public virtual bool ResolveShortcuts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x58.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000058, 0x00000004, 0x0000000b);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000058, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scan virtual files
        /// </summary>
        public virtual bool ScanVirtualFiles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x5c, the last 4-byte flag before the 1-byte one.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x0000005c, 0x00000004, 0x0000000c);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x0000005c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Bulk scan scenario
        /// </summary>
        public virtual bool SsbBulkScenario
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Unlike the other flags in ScanObject, this one is a single byte at 0x60 (width
                // 1). It ends at 0x61, inside the declared Size of 0x68.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000060, 0x00000001, 0x0000000d);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes just 1 byte. Widening it to 4 would have to match the native layout, and
                // 0x60 + 4 still fits in 0x68.
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000060, 0x00000001);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Task statistics
    /// </summary>
    [NativeStructInfo(Id = 0x00160200, Size = 0x00000020)]
    public class TaskStatistics : PragueStruct
    {
        /// <summary>
        /// Wraps an existing native block held by the holder.
        /// </summary>
        internal TaskStatistics(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// For derived classes that pass their own struct Id.
        /// </summary>
        protected TaskStatistics(uint id) : base(id)
        {
        }
        /// <summary>
        /// Passes 0x00160200, matching this class's NativeStructInfo Id.
        /// </summary>
        public TaskStatistics() : base(0x00160200)
        {
        }

        /// <summary>
        /// Last scan/disinfect error
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.PragueErrorCode LastError
        {
            get
            {
                // Read as a PragueErrorCode through ReadEnum, from a 4-byte field at 0x10. The raw
                // number is turned into the enum type by the wrapper, not checked here.
                var _ret_val = NativeInteropWrapper.ReadEnum<NorveVia.Platform.NativeInterop.PragueErrorCode>(this.Holder, 0x00000010, 0x00000004, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteEnum(value, this.Holder, 0x00000010, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Task completion
        /// </summary>
        public virtual uint Completion
        {
            get
            {
                // A 4-byte value at 0x14. Nothing here limits its range.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000014, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000014, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Task start time
        /// </summary>
        public virtual uint StartTime
        {
            get
            {
                // Held as a 32-bit unsigned value at 0x18.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000018, 0x00000004, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000018, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Task finish time 
        /// </summary>
        public virtual uint FinishTime
        {
            get
            {
                // At 0x1c, ending at 0x20, which is both the Size of TaskStatistics and the first
                // offset used by ProtectionStatistics.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000001c, 0x00000004, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000001c, 0x00000004);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Protection statistics
    /// </summary>
    [NativeStructInfo(Id = 0x000f6200, Size = 0x00000098)]
    public class ProtectionStatistics : TaskStatistics
    {
        /// <summary>
        /// Number scanned objects
        /// </summary>
        public virtual uint NumScaned
        {
            get
            {
                // The first ProtectionStatistics field, at 0x20 = TaskStatistics' Size. The
                // counters from here up to 0x78 are packed 4 bytes apart with no gaps.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000020, 0x00000004, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000020, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number bad detects
        /// </summary>
        public virtual uint NumDetected
        {
            get
            {
                // At 0x24, right after NumScaned.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000024, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000024, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num of detected bad objects are infected with match authenticity
        /// </summary>
        public virtual uint NumDetectedExact
        {
            get
            {
                // At 0x28.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000028, 0x00000004, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000028, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num of detected bad objects was taken for suspicious
        /// </summary>
        public virtual uint NumDetectedSusp
        {
            get
            {
                // At 0x2c.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000002c, 0x00000004, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000002c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num virtual skipped objects
        /// </summary>
        public virtual uint NumSkippedVirtualFiles
        {
            get
            {
                // At 0x30.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000030, 0x00000004, 0x00000004);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000030, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num virtual folders skipped
        /// </summary>
        public virtual uint NumSkippedVirtualFolders
        {
            get
            {
                // At 0x34.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000034, 0x00000004, 0x00000005);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000034, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects successfully disinfected
        /// </summary>
        public virtual uint NumDisinfected
        {
            get
            {
                // At 0x38.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000038, 0x00000004, 0x00000006);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000038, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects successfully quarantined
        /// </summary>
        public virtual uint NumQuarantined
        {
            get
            {
                // At 0x3c.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000003c, 0x00000004, 0x00000007);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000003c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects successfully deleted
        /// </summary>
        public virtual uint NumDeleted
        {
            get
            {
                // At 0x40.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000040, 0x00000004, 0x00000008);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000040, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num bad object skipped because bad detect type not selected for processing or object excluded
        /// </summary>
        public virtual uint NumAbandoned
        {
            get
            {
                // At 0x44. The next slot, 0x48, belongs to NumNotProcessed, which is declared much
                // further down.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000044, 0x00000004, 0x00000009);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000044, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num scanned archive objects 
        /// </summary>
        public virtual uint NumArchived
        {
            get
            {
                // At 0x4c, after the 0x48 slot used by NumNotProcessed.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000004c, 0x00000004, 0x0000000a);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000004c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num Scanned packed objects
        /// </summary>
        public virtual uint NumPacked
        {
            get
            {
                // At 0x50.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000050, 0x00000004, 0x0000000b);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000050, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num protected archive objects
        /// </summary>
        public virtual uint NumPswProtected
        {
            get
            {
                // At 0x54.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000054, 0x00000004, 0x0000000c);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000054, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num corrupted
        /// </summary>
        public virtual uint NumCorrupted
        {
            get
            {
                // At 0x58.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000058, 0x00000004, 0x0000000d);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000058, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num scan error
        /// </summary>
        public virtual uint NumScanErrors
        {
            get
            {
                // At 0x5c. The slots at 0x60 and 0x64 belong to NumNotDeleted and
                // NumNotQuarantined, declared later.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000005c, 0x00000004, 0x0000000e);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000005c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Total sleep time
        /// </summary>
        public virtual uint TotalSleepTime
        {
            get
            {
                // At 0x68, after NumNotQuarantined at 0x64.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000068, 0x00000004, 0x0000000f);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000068, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Current cancel id
        /// </summary>
        public virtual uint CurCancelId
        {
            get
            {
                // At 0x6c.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x0000006c, 0x00000004, 0x00000010);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x0000006c, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Threat level
        /// </summary>
        public virtual uint ThreatLevel
        {
            get
            {
                // At 0x74. The 0x70 slot before it holds the SomeUntreated flag.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000074, 0x00000004, 0x00000011);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000074, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Name of currently scanned object
        /// </summary>
        public virtual string CurObject
        {
            get
            {
                // A 16-byte string slot from 0x80 to 0x8f, directly after the 8-byte CurProgress
                // (0x78 + 8 = 0x80).
                var _ret_val = NativeInteropWrapper.ReadStringAnsi(this.Holder, 0x00000080, 0x00000010, 0x00000012);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteStringAnsi(value, this.Holder, 0x00000080, 0x00000010);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Some detects are left untreated
        /// </summary>
        public virtual bool SomeUntreated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x70, between CurCancelId (0x6c) and ThreatLevel (0x74).
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000070, 0x00000004, 0x00000013);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000070, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects not actually deleted
        /// </summary>
        public virtual uint NumNotDeleted
        {
            get
            {
                // At 0x60, filling the slot after NumScanErrors.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000060, 0x00000004, 0x00000014);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000060, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects not actually quarantined
        /// </summary>
        public virtual uint NumNotQuarantined
        {
            get
            {
                // At 0x64, just before TotalSleepTime.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000064, 0x00000004, 0x00000015);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000064, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Num objects not processed
        /// </summary>
        public virtual uint NumNotProcessed
        {
            get
            {
                // At 0x48, between NumAbandoned (0x44) and NumArchived (0x4c).
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000048, 0x00000004, 0x00000016);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000048, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Processed scan object by progress
        /// </summary>
        public virtual ulong CurProgress
        {
            get
            {
                // The only 8-byte counter here, at 0x78, an 8-aligned offset after ThreatLevel
                // ends at 0x78.
                var _ret_val = NativeInteropWrapper.ReadUInt64(this.Holder, 0x00000078, 0x00000008, 0x00000017);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt64(value, this.Holder, 0x00000078, 0x00000008);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Visibility to user
        /// </summary>
        public virtual uint VisibilityToUser
        {
            get
            {
                // At 0x90, right after the CurObject slot, ending at 0x94. The Size of 0x98 leaves
                // the last 4 bytes unused by any property.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000090, 0x00000004, 0x00000018);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000090, 0x00000004);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Scan statistics object
    /// </summary>
    [NativeStructInfo(Id = 0x000f1200, Size = 0x00000108)]
    public class ScanObjectStatistics : ProtectionStatistics
    {
        /// <summary>
        /// Scan file information
        /// </summary>
        public virtual ScanObject ScanObjectInfo
        {
            get
            {
                // An embedded ScanObject at 0x98, the Size of ProtectionStatistics. The width 0x68
                // equals ScanObject's declared Size, so it ends at 0x100.
                var _ret_val = NativeInteropWrapper.ReadStruct<ScanObject>(this.Holder, 0x00000098, 0x00000068, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                // Writes the whole 0x68-byte ScanObject back at 0x98. Like the other struct
                // writes, it passes the ordinal as well.
                NativeInteropWrapper.WriteStruct(value, this.Holder, 0x00000098, 0x00000068, 0x00000000);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 4-byte field at 0x100, just after the embedded ScanObject, ending at 0x104 inside the
        /// declared Size of 0x108.
        /// </summary>
        public virtual uint ScanObjectStatus
        {
            get
            {
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000100, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000100, 0x00000004);
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Scan statistics with extended information
    /// </summary>
    [NativeStructInfo(Id = 0x000f1300, Size = 0x000000a8)]
    public class ProtectionStatisticsEx : ProtectionStatistics
    {
        /// <summary>
        /// Scan object statistics
        /// </summary>
        public virtual IExtendedList<NorveVia.Platform.NativeInterop.Structs.ScanObjectStatistics> ScanObjectStatistics
        {
            get
            {
                // Starts at 0x98 as well, but in a sibling class of ScanObjectStatistics, so the
                // bytes are read as a 0x10 array slot here. 0x98 + 0x10 = 0xa8, this class's Size.
                // There is no setter.
                var _ret_val = NativeInteropWrapper.ReadArray<NorveVia.Platform.NativeInterop.Structs.ScanObjectStatistics>(this.Holder, 0x00000098, 0x00000010, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
        }
    }

    /// <summary>
    /// Postpone options
    /// </summary>
    [NativeStructInfo(Id = 0x000f2700, Size = 0x00000038)]
    public class PostponeOptions : PragueStruct
    {
        /// <summary>
        /// Wraps native memory the holder already refers to.
        /// </summary>
        internal PostponeOptions(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// For derived classes that supply a different struct Id.
        /// </summary>
        protected PostponeOptions(uint id) : base(id)
        {
        }
        /// <summary>
        /// Passes 0x000f2700, the same Id as this class's NativeStructInfo.
        /// </summary>
        public PostponeOptions() : base(0x000f2700)
        {
        }

        /// <summary>
        /// Use compound postpone size
        /// </summary>
        public virtual bool UseCompoundPostponeSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte bool at 0x14, right after the 1-byte PostponeSizeLimitOverride at 0x10.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000014, 0x00000004, 0x00000000);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000014, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Compound postpone size
        /// </summary>
        public virtual uint CompoundPostponeSize
        {
            get
            {
                // A 4-byte unsigned size at 0x18. No bounds are checked here.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000018, 0x00000004, 0x00000001);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000018, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Dont block detect danger mask
        /// </summary>
        public virtual uint DontBlockDetectDangerMask
        {
            get
            {
                // A 4-byte mask at 0x20, preceded at 0x1c by its 1-byte override flag.
                var _ret_val = NativeInteropWrapper.ReadUInt32(this.Holder, 0x00000020, 0x00000004, 0x00000002);
                GC.KeepAlive(this);
                return _ret_val;
            }
            set
            {
                NativeInteropWrapper.WriteUInt32(value, this.Holder, 0x00000020, 0x00000004);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// List of excluded detect types
        /// </summary>
        public virtual IExtendedList<uint> ExcludeByDetectTypeList
        {
            // There is no setter, so the list itself cannot be replaced through this property.
            get
            {
                // A 16-byte array slot from 0x28 to 0x37, ending exactly at the class Size of
                // 0x38.
                var _ret_val = NativeInteropWrapper.ReadArrayUInt32(this.Holder, 0x00000028, 0x00000010, 0x00000003);
                GC.KeepAlive(this);
                return _ret_val;
            }
        }

        /// <summary>
        /// Postpone size limit override flag
        /// </summary>
        public virtual bool PostponeSizeLimitOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 1-byte flag at 0x10. In this struct, each 1-byte flag (0x10, 0x1c, 0x24) sits
                // in the 4 bytes just before the value that follows it.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000010, 0x00000001, 0x00000004);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes only 1 byte at 0x10, leaving 0x11 to 0x13 untouched.
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000010, 0x00000001);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Dont block detect danger mask override flag
        /// </summary>
        public virtual bool DontBlockDetectDangerMaskOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 1-byte flag at 0x1c, just before DontBlockDetectDangerMask at 0x20.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x0000001c, 0x00000001, 0x00000005);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x0000001c, 0x00000001);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Exclude by detect type list override flag
        /// </summary>
        public virtual bool ExcludeByDetectTypeListOverride
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 1-byte flag at 0x24, just before the list slot at 0x28.
                var _ret_val = NativeInteropWrapper.ReadBool(this.Holder, 0x00000024, 0x00000001, 0x00000006);
                GC.KeepAlive(this);
                return _ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes 1 byte at 0x24. A wider write would reach toward the list slot that
                // starts at 0x28.
                NativeInteropWrapper.WriteBool(value, this.Holder, 0x00000024, 0x00000001);
                GC.KeepAlive(this);
            }
        }
    }
}
