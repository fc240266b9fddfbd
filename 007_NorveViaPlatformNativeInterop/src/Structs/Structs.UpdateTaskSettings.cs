using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Concurrent;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
namespace NorveVia.Platform.NativeInterop.Structs
{ 
    /// <summary>
    /// Fields of TaskSettings subclasses begin at offset 64, so the first 64 bytes belong to the
    /// base part of the block. The two 4-byte flags at 64 and 68 end exactly at Size 72.
    /// </summary>
    [NativeStructInfo(Id = 915203140, Size = 72)]
    public class OperationalSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool BackgroundTask
        {
            // The value is marshalled as a one-byte bool, yet the slot is 4 bytes wide. The next
            // field therefore starts 4 bytes later, not 1.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // GC.KeepAlive keeps this wrapper reachable until the native read has returned.
                // Without it, the wrapper could be collected while the call still uses Holder,
                // which matters if collecting the wrapper releases the block.
                var val = Module1.vmq(Holder, 64, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The trailing GC.KeepAlive keeps the wrapper reachable until the native write has
                // finished, the same way the getter does.
                Module1.vmp(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool ContinueUpgradeMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The last argument is the attribute's position within this class, counted from 0.
                // It must stay in step with the declaration order when attributes are added or
                // removed.
                var val = Module1.vmq(Holder, 68, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Layout: flags at 64 and 68, a 16-byte string slot at 72..88, and a uint at 88..92. Size 96
    /// leaves 4 bytes of padding at the end.
    /// </summary>
    [NativeStructInfo(Id = 1367306401, Size = 96)]
    public class RetranslationSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool UseRetr
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 64, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool ForceUseRetranslation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 68, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute String
        /// </summary>
        public virtual string RetrPath
        {
            get
            {
                // String attributes occupy a 16-byte slot. The managed string is produced from
                // that slot on each read, so every get returns a fresh read of the native value.
                string val = Module1.vmo(Holder, 72, 16, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmn(value, Holder, 72, 16);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U4
        /// </summary>
        public virtual uint RetranslationMode
        {
            get
            {
                // RetranslationMode is read as a 4-byte unsigned value. Its meaning is not fixed
                // by this class; any uint can be written.
                var val = Module1.vms(Holder, 88, 4, 3);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                Module1.vmr(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// Three 4-byte flags at 64, 68 and 72 end at 76. Size 80 includes 4 bytes of padding.
    /// </summary>
    [NativeStructInfo(Id = 1788719514, Size = 80)]
    public class PatchesSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool SkipUpdatingPatches
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 64, 4, 0);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 64, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool UpdateExecutables
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 68, 4, 1);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 68, 4);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute U1
        /// </summary>
        public virtual bool ApplyUpdatesAuto
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var val = Module1.vmq(Holder, 72, 4, 2);
                GC.KeepAlive(this);
                return val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 72, 4);
                GC.KeepAlive(this);
            }
        }
    }
    /// <summary>
    /// The struct is composed only of nested blocks after the 64-byte base. Each nested span is
    /// copied from the Size of the referenced class.
    /// </summary>
    [NativeStructInfo(Id = 3709936070, Size = 432)]
    public class UpdateTaskSettings : global::NorveVia.Platform.NativeInterop.Structs.TaskSettings
    {
        /// <summary>
        /// Attribute Struct UpdateSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.UpdateSettings UpdateSettings
        {
            get
            {
                // The nested blocks are packed end to end and must fill the declared size exactly:
                // 64+120=184, 184+96=280, 280+80=360, 360+72=432. Resizing one block means
                // shifting every offset after it and the Size of 432.
                var val = Module1.viu(Holder, 64, 120, 0);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                // The setter never rebinds the property. It fetches the embedded block at offset
                // 64 and copies value into it with op_Assign, so wrappers already handed out for
                // this slot keep seeing the same region.
                UpdateSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct RetranslationSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.RetranslationSettings RetrSettings
        {
            get
            {
                // RetrSettings uses its own accessor, vit, typed for RetranslationSettings. The
                // span of 96 must equal that class's declared Size.
                var val = Module1.vit(Holder, 184, 96, 1);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                RetrSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct PatchesSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.PatchesSettings PatchesSettings
        {
            get
            {
                // The span of 80 must match PatchesSettings' Size, and the start of 280 must equal
                // the end of RetrSettings (184+96).
                var val = Module1.vis(Holder, 280, 80, 2);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                PatchesSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Attribute Struct OperationalSettings
        /// </summary>
        public virtual global::NorveVia.Platform.NativeInterop.Structs.OperationalSettings OperationalSettings
        {
            get
            {
                // The 72-byte OperationalSettings block ends at 432, the very end of this struct.
                var val = Module1.vir(Holder, 360, 72, 3);
                GC.KeepAlive(this);
                return val;
            }
            set
            {
                OperationalSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
    }
}
