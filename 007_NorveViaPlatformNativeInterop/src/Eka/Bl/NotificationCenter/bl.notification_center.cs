/*
 * Wraps four native notification-center records (incompatible-software count, protection score,
 * threat, threat group) as EkaStruct objects that read and write native memory in place. Each
 * class follows one pattern. Constructors pass a fixed struct id to the base, and ToNativePointer
 * exposes the memory as a typed native pointer. Accessors dereference GetNativeValue directly, and
 * Equals compares field values rather than addresses. Every raw access is followed by GC.KeepAlive
 * so the wrapper stays reachable until the read or write has finished.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// The attribute Id and the id passed by the two internal constructors are the same number;
    /// changing one without the other would tag the wrapper with a struct id different from the one
    /// its attribute declares.
    /// </summary>
    [NativeStructInfo(Id = 707663097)]
    public class IncompatibleSoftwareData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only form: the base receives the holder and this type's id, with no existing
        /// native address supplied.
        /// </summary>
        internal IncompatibleSoftwareData(IStructHolder holder) : base(holder, 707663097) { }
        /// <summary>
        /// Wraps native memory at an address that already exists, owned by the given holder.
        /// </summary>
        internal unsafe IncompatibleSoftwareData(IStructHolder owner, void* pointer) : base(owner, pointer, 707663097) { }
        /// <summary>
        /// The protected overloads let a derived class pass its own struct id instead of this
        /// type's.
        /// </summary>
        protected unsafe IncompatibleSoftwareData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected IncompatibleSoftwareData(IStructHolder holder, uint id) : base(holder, id) { }
        /// <summary>
        /// Reinterprets the address GetNativeValue returns as the native record type; the cast
        /// copies nothing.
        /// </summary>
        internal unsafe bl.notification_center.IncompatibleSoftwareData* ToNativePointer()
        {
            return (bl.notification_center.IncompatibleSoftwareData*)GetNativeValue();
        }
        /// <summary>
        /// Reads the int at offset zero and reinterprets it as uint, so a stored -1 reads as
        /// 4294967295; the setter casts back, so in the default unchecked context 4294967295 is
        /// stored as -1. No offset is added, so this field must stay first in the native layout.
        /// </summary>
        public unsafe uint SoftwareCount { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null and objects of another type compare unequal; `as` also accepts derived types,
            // so a subclass instance can still compare equal.
            if (obj == null) return false;
            var casted = obj as IncompatibleSoftwareData;
            if (casted == null) return false;
            var __retVal = SoftwareCount == casted.SoftwareCount;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 593530396)]
    public partial class ProtectionScoreData : EkaStruct, IUnknownStruct
    {
        internal ProtectionScoreData(IStructHolder holder) : base(holder, 593530396) { }
        internal unsafe ProtectionScoreData(IStructHolder owner, void* pointer) : base(owner, pointer, 593530396) { }
        protected unsafe ProtectionScoreData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ProtectionScoreData(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe bl.notification_center.ProtectionScoreData* ToNativePointer()
        {
            return (bl.notification_center.ProtectionScoreData*)GetNativeValue();
        }
        /// <summary>
        /// Native and managed types are both ushort, so the value is read and written without
        /// conversion.
        /// </summary>
        public unsafe ushort Current { get { var __retVal = *(ushort*)GetNativeValue(); GC.KeepAlive(this); return __retVal; } set { *(ushort*)GetNativeValue() = value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as ProtectionScoreData;
            if (casted == null) return false;
            var __retVal = Current == casted.Current && Total == casted.Total && State == casted.State;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 2618899294)]
    public partial class ThreatData : EkaStruct, IUnknownStruct
    {
        internal ThreatData(IStructHolder holder) : base(holder, 2618899294) { }
        internal unsafe ThreatData(IStructHolder owner, void* pointer) : base(owner, pointer, 2618899294) { }
        protected unsafe ThreatData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ThreatData(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe bl.notification_center.ThreatData* ToNativePointer()
        {
            return (bl.notification_center.ThreatData*)GetNativeValue();
        }
        public unsafe ulong ThreatID { get { var __retVal = *(long*)GetNativeValue(); GC.KeepAlive(this); return (ulong)__retVal; } set { *(long*)GetNativeValue() = (long)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as ThreatData;
            if (casted == null) return false;
            // The && chain stops at the first differing field, so later fields are not read once a
            // mismatch is found.
            var __retVal = ThreatID == casted.ThreatID && ThreatName == casted.ThreatName && Hash == casted.Hash && ObjectName == casted.ObjectName && SecureListLink == casted.SecureListLink && IsProcessing == casted.IsProcessing && Timestamp == casted.Timestamp && IsCryptoJackingThreat == casted.IsCryptoJackingThreat;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 1264076228)]
    public partial class ThreatGroupData : EkaStruct, IUnknownStruct
    {
        internal ThreatGroupData(IStructHolder holder) : base(holder, 1264076228) { }
        internal unsafe ThreatGroupData(IStructHolder owner, void* pointer) : base(owner, pointer, 1264076228) { }
        protected unsafe ThreatGroupData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ThreatGroupData(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe bl.notification_center.ThreatGroupData* ToNativePointer()
        {
            return (bl.notification_center.ThreatGroupData*)GetNativeValue();
        }
        public unsafe uint GroupId { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as ThreatGroupData;
            if (casted == null) return false;
            var __retVal = GroupId == casted.GroupId && GroupSize == casted.GroupSize && IsProcessing == casted.IsProcessing;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }
}
