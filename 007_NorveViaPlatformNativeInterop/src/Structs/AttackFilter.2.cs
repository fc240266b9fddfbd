/*
 * Wraps a 24-byte native record that holds two unsigned 32-bit values. The wrapper can be built
 * over existing storage or created fresh from the type id. The first 16 bytes belong to the
 * PragueStruct base, so the fields sit at offsets 16 and 20 and end exactly at the declared Size.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3431542076U)), Size = (unchecked((uint) 24U)))]
    public class AttackFilter : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Attaches to storage that already exists through a holder. Because this constructor is
        /// internal, only code in this assembly can create a wrapper this way.
        /// </summary>
        internal AttackFilter(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Lets a subclass pass its own type id to the base instead of this class's id.
        /// </summary>
        protected AttackFilter(global::System.UInt32 id)
            : base(id)
        {
        }

        /// <summary>
        /// Passes the same id that the NativeStructInfo attribute declares, so keep the two numbers
        /// in step.
        /// </summary>
        public AttackFilter()
            : base((unchecked((uint) 3431542076U)))
        {
        }

        public virtual global::System.UInt32 AttackId
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // The unsigned value goes through SetInt32 into the same 4-byte slot at 16 that
                // the getter reads.
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 Action
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 20U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 20U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
