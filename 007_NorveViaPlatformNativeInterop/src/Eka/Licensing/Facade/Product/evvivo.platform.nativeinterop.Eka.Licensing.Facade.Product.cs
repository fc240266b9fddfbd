/*
 * Wraps native licensing product records in managed classes that read, and in one case write,
 * fields straight from native memory at fixed byte offsets. Each class reaches its memory through
 * m_holder.GetValue(), and v() returns that same address typed as the matching native struct. Each
 * accessor ends with GC.KeepAlive so the wrapper stays reachable until the native access has
 * finished. CustomerScenarioDetails holds the two field-less types TrialOptOut and
 * PrePaidSubscription as optional values, while ActivationSlotsInfo, SaleListInfo and ExtraData
 * expose numbers or strings. Equals in each class compares field values read through these
 * accessors rather than references.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    /// <summary>
    /// The attribute Id is the same constant that the two internal constructors pass to the base
    /// class, so the attribute and the constructed instance carry one value.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 555399337u)]
    public class TrialOptOut : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors fix the Id to this class's constant. The two protected
        /// ones take the Id as a parameter so a derived class can supply its own. Either a holder
        /// alone or an owner plus a raw pointer can back the struct.
        /// </summary>
        internal TrialOptOut(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 555399337u)    { }
        internal unsafe TrialOptOut(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 555399337u)    { }
        protected unsafe TrialOptOut(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected TrialOptOut(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        /// <summary>
        /// Returns the holder's current address cast to the native struct type. The pointer is only
        /// meaningful while this wrapper, and so its holder, is alive.
        /// </summary>
        internal unsafe licensing.facade.product.TrialOptOut* v()
        {
            return  (licensing.facade.product.TrialOptOut*) m_holder.GetValue();
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Equality needs a non-null argument of this type or a type derived from it. Nothing
            // else is checked, because the class reads no fields.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is TrialOptOut))
            {
                return false;
            }
            // No native memory is touched here, so these KeepAlive calls only extend the lifetimes
            // of both objects to this point.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            // Any two TrialOptOut instances compare equal, whatever memory backs them.
            return true;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 527950251u)]
    public class PrePaidSubscription : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PrePaidSubscription(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 527950251u)    { }
        internal unsafe PrePaidSubscription(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 527950251u)    { }
        protected unsafe PrePaidSubscription(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected PrePaidSubscription(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        internal unsafe licensing.facade.product.PrePaidSubscription* v()
        {
            return  (licensing.facade.product.PrePaidSubscription*) m_holder.GetValue();
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is PrePaidSubscription))
            {
                return false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            // As with TrialOptOut, any two PrePaidSubscription instances compare equal because no
            // fields are read.
            return true;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1273867636u)]
    public partial class CustomerScenarioDetails : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CustomerScenarioDetails(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 1273867636u)    { }
        internal unsafe CustomerScenarioDetails(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 1273867636u)    { }
        protected unsafe CustomerScenarioDetails(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected CustomerScenarioDetails(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        internal unsafe licensing.facade.product.CustomerScenarioDetails* v()
        {
            return  (licensing.facade.product.CustomerScenarioDetails*) m_holder.GetValue();
        }
        /// <summary>
        /// Reads the optional trial field at offset 0 of the native struct, viewed as eka.hl.
        /// </summary>
        public unsafe NorveVia.UI.Framework.Eka.Optional.Option<TrialOptOut> TrialOptOut
        {
            get
            {
                // When Module1.wes returns true, the result is None. Otherwise the wrapper
                // produced by Module1.rtr over Module1.wet of the same address is wrapped in Some.
                // A new Option is built on every get, so callers should not rely on reference
                // identity between reads.
                var ret_val = Module1.wes((eka.hl*) m_holder.GetValue()) 
                              ? NorveVia.UI.Framework.Eka.Optional.Option.None<TrialOptOut>() 
                              : NorveVia.UI.Framework.Eka.Optional.Option.Some<TrialOptOut>(Module1.rtr(Module1.wet((eka.hl*) m_holder.GetValue())));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        public unsafe NorveVia.UI.Framework.Eka.Optional.Option<PrePaidSubscription> PrePaidSubscription
        {
            get
            {
                // Reads the optional prepaid field at offset 2 of the native struct, viewed as
                // eka.hk. The address is taken from the holder again rather than reused from the
                // TrialOptOut getter, so each read sees the holder's current value.
                var ret_val = Module1.wep((eka.hk*) ((nint) m_holder.GetValue() + 2)) 
                              ? NorveVia.UI.Framework.Eka.Optional.Option.None<PrePaidSubscription>() 
                              : NorveVia.UI.Framework.Eka.Optional.Option.Some<PrePaidSubscription>(Module1.rtt(Module1.weq((eka.hk*) ((nint) m_holder.GetValue() + 2))));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Because the type is tested with as, a derived instance can stand as the argument.
            var st = obj as CustomerScenarioDetails;
            if (st == null)
            {
                return false;
            }
            // The comparison delegates to Option.Equals for each field in turn. If the trial
            // fields differ, the prepaid field is never read.
            var ret_val = TrialOptOut.Equals(st.TrialOptOut) && PrePaidSubscription.Equals(st.PrePaidSubscription);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return ret_val;
        }
    }
    /// <summary>
    /// The native layout is a 64-bit version at offset 0, followed by two 32-bit counts at offsets
    /// 8 and 12, for 16 bytes in all.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2644982498u)]
    public class ActivationSlotsInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ActivationSlotsInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 2644982498u)    { }
        internal unsafe ActivationSlotsInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 2644982498u)    { }
        protected unsafe ActivationSlotsInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected ActivationSlotsInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        internal unsafe licensing.facade.product.ActivationSlotsInfo* v()
        {
            return  (licensing.facade.product.ActivationSlotsInfo*) m_holder.GetValue();
        }
        /// <summary>
        /// The native memory holds this field as a signed 64-bit value, but the property exposes it
        /// unsigned.
        /// </summary>
        public unsafe ulong ActivationSlotNumberVersion
        {
            get
            {
                var ret_val = *((long*) m_holder.GetValue());
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                // The cast keeps the bits rather than the sign. In an unchecked context, a stored
                // -1 reads back as 18446744073709551615.
                return (ulong) ret_val;
            }
            // Writes go straight into native memory with no validation. Any ulong is stored as the
            // long with the same bits, so the getter returns it unchanged.
            set
            {
                *((long*) m_holder.GetValue()) = (long) value;
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Offset 8 holds a signed 32-bit value exposed as uint. In an unchecked context, a stored
        /// -1 reads as 4294967295.
        /// </summary>
        public unsafe uint NumberOfOccupiedSlots
        {
            get
            {
                var ret_val = *((int*) ((nint) m_holder.GetValue() + 8));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return (uint) ret_val;
            }
            set
            {
                *((int*) ((nint) m_holder.GetValue() + 8)) = (int) value;
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Unlike NumberOfOccupiedSlots, this count at offset 12 stays signed. Nothing here checks
        /// it against the occupied count.
        /// </summary>
        public unsafe int MaximumPossibleNumberOfSlots
        {
            get
            {
                var ret_val = *((int*) ((nint) m_holder.GetValue() + 12));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                *((int*) ((nint) m_holder.GetValue() + 12)) = (int) value;
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var st = obj as ActivationSlotsInfo;
            if (st == null)
            {
                return false;
            }
            
            // All three fields are compared by value, in declaration order, and the first mismatch
            // stops the checks.
            var ret_val = ActivationSlotNumberVersion == st.ActivationSlotNumberVersion
                          && NumberOfOccupiedSlots == st.NumberOfOccupiedSlots
                          && MaximumPossibleNumberOfSlots == st.MaximumPossibleNumberOfSlots;
            
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return ret_val;
        }
    }
    /// <summary>
    /// Four string fields sit 32 bytes apart, at offsets 0, 32, 64 and 96, and each is read through
    /// the same Module1.aavj helper.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1387553169u)]
    public class SaleListInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SaleListInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 1387553169u)    { }
        internal unsafe SaleListInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 1387553169u)    { }
        protected unsafe SaleListInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected SaleListInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        internal unsafe licensing.facade.product.SaleListInfo* v()
        {
            return  (licensing.facade.product.SaleListInfo*) m_holder.GetValue();
        }
        /// <summary>
        /// These properties have no setters, so this wrapper can only read the native strings.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // A new managed string is built on every get. Repeated reads therefore allocate,
                // and they return copies that do not follow later changes in native memory.
                var ret_val = new string(Module1.aavj((eka.types.fb*) m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        public unsafe string TermCode
        {
            get
            {
                // Offset 32 is the second 32-byte string slot, which holds TermCode.
                var ret_val = new string(Module1.aavj((eka.types.fb*) ((nint) m_holder.GetValue() + 32)));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        public unsafe string TypeCode
        {
            get
            {
                // Offset 64 is the third 32-byte string slot, which holds TypeCode.
                var ret_val = new string(Module1.aavj((eka.types.fb*) ((nint) m_holder.GetValue() + 64)));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        public unsafe string LocalizationCode
        {
            get
            {
                // Offset 96 is the fourth and last 32-byte string slot, which holds
                // LocalizationCode.
                var ret_val = new string(Module1.aavj((eka.types.fb*) ((nint) m_holder.GetValue() + 96)));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var st = obj as SaleListInfo;
            if (st == null)
            {
                return false;
            }
            // String == compares content ordinally. Each property access here builds a fresh
            // string, so one Equals call makes up to eight allocations.
            var ret_val = Name == st.Name
                          && TermCode == st.TermCode
                          && TypeCode == st.TypeCode
                          && LocalizationCode == st.LocalizationCode;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return ret_val;
        }
    }
    /// <summary>
    /// The layout matches the first two slots of SaleListInfo: a name string at offset 0 and a
    /// value string at offset 32.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 339603715u)]
    public class ExtraData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ExtraData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)        : base(holder, 339603715u)    { }
        internal unsafe ExtraData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)        : base(owner, pointer, 339603715u)    { }
        protected unsafe ExtraData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)        : base(owner, pointer, id)    { }
        protected ExtraData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)        : base(holder, id)    { }
        internal unsafe licensing.facade.product.ExtraData* v()
        {
            return  (licensing.facade.product.ExtraData*) m_holder.GetValue();
        }
        public unsafe string Name
        {
            get
            {
                var ret_val = new string(Module1.aavj((eka.types.fb*) m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        public unsafe string Value
        {
            get
            {
                // Value is read from the second 32-byte slot through the same helper as Name.
                var ret_val = new string(Module1.aavj((eka.types.fb*) ((nint) m_holder.GetValue() + 32)));
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(this);
                return ret_val;
            }
        }
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var st = obj as ExtraData;
            if (st == null)
            {
                return false;
            }
            // Name and Value are compared by content, and Value is only read when the names match.
            var ret_val = Name == st.Name
                          && Value == st.Value;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return ret_val;
        }
    }
}
