/*
 * Wraps a native struct reached through an IStructHolder and gives derived struct types copying,
 * comparison, assignment and typed field access over it. The members that use the native pointer
 * themselves get it from Holder.GetValue() and then call GC.KeepAlive, so the wrapper, and through
 * it the holder, stays reachable until the native call has used that pointer. The struct's numeric
 * id comes from the NativeStructInfoAttribute on the runtime type and is passed to the native
 * copy, compare and assign calls. The field accessors take a byte offset and a size, plus a field
 * number for reads, and most hand these to NativeFieldAccess; the fixed byte field pair works on
 * the pointer directly.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Details
{
    public class PragueStruct : IUnknownStruct
    {
        /// <summary>
        /// The value GetHashCode returns; the holder constructor sets it to 0 and nothing else in
        /// this class changes it.
        /// </summary>
        protected uint _id;

        /// <summary>
        /// DeepCopyStruct builds copies by reflection through a constructor of the runtime type
        /// that takes one IStructHolder, so each derived type that is deep-copied needs such a
        /// constructor, public or not, reaching this one.
        /// </summary>
        protected PragueStruct(IStructHolder holder) {
            _id = 0u;
            Holder = holder;
        }

        /// <summary>
        /// Makes a new native struct of the given id, owned by this wrapper's holder.
        /// </summary>
        protected PragueStruct(uint id)
            : this(NativePragueStruct.Create(id))
        {
        }

        /// <summary>
        /// Copies the native struct into memory owned by a new holder and wraps the copy as the
        /// same runtime type, through its constructor that takes the holder.
        /// </summary>
        public unsafe IUnknownStruct DeepCopyStruct()
        {
            // Looked up on the runtime type, so the derived wrapper's own attribute supplies the
            // id rather than this base class.
            var id = NativeStructInfoAttribute.Get(GetType()).Id;
            IStructHolder copy = NativePragueStruct.Copy(id, NativeValue);
            // The binding flags let CreateInstance use a non-public constructor; if the runtime
            // type has none that takes a single IStructHolder, CreateInstance throws
            // MissingMethodException.
            var result = (IUnknownStruct)Activator.CreateInstance(GetType(),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { copy }, null);
            // Keeps this wrapper reachable until the native copy has been taken from its
            // NativeValue.
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Unless a derived type sets _id, every instance hashes to 0, which keeps the rule that
        /// structs Equals finds equal share a hash code; hash-keyed collections still work but
        /// place all such structs in one bucket.
        /// </summary>
        public override int GetHashCode() => (int)_id;

        public override unsafe bool Equals(object @object)
        {
            // Null and any object that is not a PragueStruct give false here.
            if (@object is not PragueStruct) return false;
            // Because @object is typed as object, == compares references here.
            if (this == @object) return true;
            // Two wrappers over the same native pointer, such as a ShallowCopy and its source, are
            // equal without a native call.
            if (this.Holder.GetValue() == ((PragueStruct)@object).Holder.GetValue())
            {
                GC.KeepAlive(this);
                return true;
            }

            var r = NativeStructInfoAttribute.Get(this.GetType()).Id;
            void* l = Holder.GetValue();
            void* t = ((PragueStruct)@object).Holder.GetValue();
            // Otherwise the native side compares the two structs using the struct id of this
            // object's type; only a return of exactly 1 counts as equal.
            var v = Module1.abpy((cSerializable*)l, (cSerializable*)t, (uint)r, 0U) == 1;
            // Both wrappers must stay reachable until the native compare has finished reading
            // through l and t.
            GC.KeepAlive(this);
            GC.KeepAlive(@object);
            GC.KeepAlive(this);
            return v;
        }

        /// <summary>
        /// The IntPtr is the holder's raw pointer; the KeepAlive below covers only this getter, so
        /// nothing in the returned value keeps the wrapper or its holder reachable afterwards.
        /// </summary>
        public virtual unsafe IntPtr Handle
        {
            get
            {
                var handle = new IntPtr(NativeValue);
                GC.KeepAlive(this);
                return handle;
            }
        }

        /// <summary>
        /// The raw pointer used by Handle, DeepCopyStruct, ActualValue and the byte field pair; its
        /// KeepAlive lasts only for this getter, so callers add their own after using the pointer.
        /// </summary>
        internal unsafe void* NativeValue
        {
            get
            {
                void* value = Holder.GetValue();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Every pointer this class takes for itself comes from this holder, so replacing it
        /// retargets every later read and write; a ShallowCopy keeps the holder it was cloned with.
        /// </summary>
        internal virtual IStructHolder Holder { get; set; }

        /// <summary>
        /// Copies the given struct into this one (an embedded struct is assigned this way).
        /// </summary>
        public unsafe PragueStruct ActualValue
        {
            set
            {
                // The native assignment copies value's struct into this one's memory under this
                // type's id; a null value throws NullReferenceException at value.NativeValue
                // before the call.
                global::Module1.AssignPragueStruct(NativeStructInfoAttribute.Get(GetType()).Id, NativeValue, value.NativeValue);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Method form of the ActualValue setter, for callers that assign through a call rather
        /// than a property.
        /// </summary>
        public void op_Assign(PragueStruct value)
        {
            ActualValue = value;
        }

        /// <summary>
        /// A new wrapper of the same type over the same holder, so it reads and writes the same
        /// native struct (as the other wrappers' ShallowCopy).
        /// </summary>
        // The callbacks an embedded struct's getter (NativeInteropCore.GetStructField) hands on: the view
        // shares this struct's holder, which keeps its memory alive, so there is nothing more to track.
        protected void ParentOnCast(PragueStruct child) { }

        protected void RanAwayFromParent(PragueStruct child) { }

        /// <summary>
        /// MemberwiseClone copies the Holder reference and _id, not the native memory, so writes
        /// through either wrapper show in the other; DeepCopyStruct makes a separate native copy
        /// instead.
        /// </summary>
        public IUnknownStruct ShallowCopy()
        {
            return (IUnknownStruct)MemberwiseClone();
        }

        // The field accessors by the names the network watcher structs (Structs/ARPWatch.NetworkWatcher.cs) call:
        // each takes the field's byte offset and size (and, for reads, the field's number), as
        // NativeFieldAccess does, which does the work.
        protected uint get_uint(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(Holder, offset, size, field);

        protected void set_primitive(uint value, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, Holder, offset, size);

        protected ulong get_ulong(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt64(Holder, offset, size, field);

        protected void set_ulong(ulong value, ulong offset, ulong size) => NativeFieldAccess.WriteUInt64(value, Holder, offset, size);

        protected bool get_Boolean(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadBool(Holder, offset, size, field);

        protected void set_Boolean(bool value, ulong offset, ulong size) => NativeFieldAccess.WriteBool(value, Holder, offset, size);

        // The same bool field read and write in the form AntiPhishingSettings calls.
        protected bool GetNativeBoolField(ulong offset, ulong size, ulong field) => get_Boolean(offset, size, field);

        protected void SetNativeBoolField(bool value, ulong offset, ulong size) => set_Boolean(value, offset, size);

        protected string get_wstr(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(Holder, offset, size, field);

        protected void set_wstr(string value, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, Holder, offset, size);

        /// <summary>A fixed byte field (a hash or UUID) read whole.</summary>
        protected unsafe byte[] get_f_u32(ulong offset, ulong size, ulong field)
        {
            // Copies size bytes starting at offset into a new managed array; for example, a
            // 16-byte field at offset 8 yields a 16-element array holding bytes 8 to 23.
            var value = new ReadOnlySpan<byte>((byte*)NativeValue + offset, (int)size).ToArray();
            GC.KeepAlive(this);
            return value;
        }

        /// <summary>A fixed byte field written from the array; a shorter array leaves the rest as it was.</summary>
        protected unsafe void set_f_u32(byte[] value, ulong offset, ulong size)
        {
            // A 4-byte array written to a 16-byte field sets only the first 4 bytes, and a longer
            // array is cut to size; a null array throws at value.Length before anything is
            // written.
            new ReadOnlySpan<byte>(value, 0, Math.Min(value.Length, (int)size)).CopyTo(new Span<byte>((byte*)NativeValue + offset, (int)size));
            GC.KeepAlive(this);
        }

        protected IExtendedList<uint> get_uint32_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32List(Holder, offset, size, field);

        /// <summary>
        /// Struct-valued fields go through ReadStruct with the wrapper type as its type argument,
        /// and the list getters below do the same through ReadStructList.
        /// </summary>
        protected Structs.IP get_IP(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.IP>(Holder, offset, size, field);

        protected Structs.IpMask get_IpMask(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.IpMask>(Holder, offset, size, field);

        protected Structs.NetAdapter get_NetAdapter(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.NetAdapter>(Holder, offset, size, field);

        protected Structs.NetZone get_NetZone(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.NetZone>(Holder, offset, size, field);

        protected Structs.SystemAddresses get_SystemAddresses(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.SystemAddresses>(Holder, offset, size, field);

        protected Structs.ZoneAddresses get_ZoneAddresses(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStruct<Structs.ZoneAddresses>(Holder, offset, size, field);

        protected IExtendedList<Structs.ARPWatch> get_ARPWatch_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.ARPWatch>(Holder, offset, size, field);

        protected IExtendedList<Structs.IP> get_IP_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.IP>(Holder, offset, size, field);

        protected IExtendedList<Structs.IpMask> get_IpMask_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.IpMask>(Holder, offset, size, field);

        protected IExtendedList<Structs.IpMaskRange> get_IpMaskRange_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.IpMaskRange>(Holder, offset, size, field);

        protected IExtendedList<Structs.MAC> get_MAC_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.MAC>(Holder, offset, size, field);

        protected IExtendedList<Structs.NetAdapter> get_NetAdapter_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.NetAdapter>(Holder, offset, size, field);

        protected IExtendedList<Structs.NetZone> get_NetZone_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.NetZone>(Holder, offset, size, field);

        protected IExtendedList<Structs.Product> get_Product_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.Product>(Holder, offset, size, field);

        protected IExtendedList<Structs.SeverityAddresses> get_SeverityAddresses_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.SeverityAddresses>(Holder, offset, size, field);

        protected IExtendedList<Structs.Vulnerability> get_Vulnerability_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.Vulnerability>(Holder, offset, size, field);

        protected IExtendedList<Structs.ZoneAddresses> get_ZoneAddresses_ExtendedList(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.ZoneAddresses>(Holder, offset, size, field);

        // The same accessors by the names Structs/PerUserStatistics.cs calls.
        protected string GetStringField(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(Holder, offset, size, field);

        /// <summary>The holder's form, which the wrappers that import PragueDataTransformers call; this name hides theirs.</summary>
        protected static string GetStringField(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(holder, offset, size, field);

        protected void SetNativeStringField(string value, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, Holder, offset, size);

        protected uint GetNativeDwordField(ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(Holder, offset, size, field);

        protected void SetNativeDwordField(uint value, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, Holder, offset, size);

        // The same accessors by the names the device-control structs (Structs/devicesinfo_ifaces.cs) call.
        protected uint prague_struct_get_uint32(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        /// <summary>
        /// Unlike the accessors above, this group works on the holder passed in, not on this
        /// wrapper's Holder.
        /// </summary>
        protected void prague_struct_set_uint32(uint value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        /// <summary>
        /// unchecked reinterprets the 64 bits: a stored 0xFFFFFFFFFFFFFFFF reads as -1, and
        /// prague_struct_set_int64 writes -1 back as that same bit pattern.
        /// </summary>
        protected long prague_struct_get_int64(IStructHolder holder, ulong offset, ulong size, ulong field) => unchecked((long)NativeFieldAccess.ReadUInt64(holder, offset, size, field));

        protected void prague_struct_set_int64(long value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt64(unchecked((ulong)value), holder, offset, size);

        protected bool prague_struct_get_bool(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadBool(holder, offset, size, field);

        protected void prague_struct_set_bool(bool value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteBool(value, holder, offset, size);

        protected string prague_struct_get_string(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(holder, offset, size, field);

        protected void prague_struct_set_string(string value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, holder, offset, size);

        protected IExtendedList<Structs.DcPrincipal> prague_struct_get_ext_array_DcPrincipal(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.DcPrincipal>(holder, offset, size, field);

        protected IExtendedList<Structs.DcDeviceInfoForUI> prague_struct_get_ext_array_DcDeviceInfoForUI(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStructList<Structs.DcDeviceInfoForUI>(holder, offset, size, field);
    }
}
