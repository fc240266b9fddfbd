/*
 * Exposes a 48-byte native record through typed properties that read and write fixed offsets
 * inside the memory returned by Holder.GetValue(). Each getter dereferences a raw pointer at its
 * offset and then keeps the holder and the wrapper reachable with GC.KeepAlive. Each setter
 * forwards the value, holder, offset and byte width to a base-class helper. The offsets, not the
 * order of the properties, define the layout, which here runs from byte 8 to byte 43.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// HIPS rule item
    /// </summary>
    [NativeStructInfo(Id = 0xBF8D0600u, Size = 48u)]
    public class CHipsRuleItem : PragueStruct
    {
        /// <summary>
        /// Binds the wrapper to a holder supplied by the caller; being internal, only code in this
        /// assembly can wrap existing memory this way.
        /// </summary>
        internal CHipsRuleItem(IStructHolder holder) : base(holder)
        {
        }

        /// <summary>
        /// Lets a subclass pass its own struct id to the base constructor instead of the one used
        /// by the public constructor.
        /// </summary>
        protected CHipsRuleItem(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// The literal 3213690368 is the decimal form of 0xBF8D0600, the Id in the NativeStructInfo
        /// attribute, so changing one without the other makes the two disagree.
        /// </summary>
        public CHipsRuleItem()
            : base(3213690368u)
        {
        }

        /// <summary>
        /// Rule ID
        /// </summary>
        public virtual uint RuleId
        {
            // Reads four bytes at offset 8 as an int and casts them to uint; in the default
            // unchecked context the bits are kept, so a pattern that reads as -1 comes back as
            // 4294967295.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 8);
                    // Keeps the holder and the wrapper reachable until after the raw read, so the
                    // garbage collector cannot treat them as dead while the pointer from GetValue
                    // is still in use.
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            // Passes the same offset the getter reads, 8, with a width of 4; the two must stay in
            // step, or the setter and getter address different bytes.
            set
            {
                SetUInt32Value(value, Holder, 8u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Rule state
        /// </summary>
        public virtual uint RuleState
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 12);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 12u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Rule type
        /// </summary>
        public virtual uint RuleTypeId
        {
            // Offset 16 is the last 4-byte field before the 8-byte AppIdEx, and no accessor in
            // this class reads or writes bytes 20 to 23.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 16);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 16u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Prod-id
        /// </summary>
        public virtual ulong AppIdEx
        {
            // Reads eight bytes at offset 24 as a long; the value fills bytes 24 to 31, which is
            // why ResIdEx starts at 32.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    long result = *(long*)((nint)structHolder.GetValue() + 24);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (ulong)result;
                }
            }
            set
            {
                SetUInt64Value(value, Holder, 24u, 8u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Resource ID
        /// </summary>
        public virtual uint ResIdEx
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 32);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 32u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Additional value for resource
        /// </summary>
        public virtual uint ResIdEx2
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 36);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 36u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Access flags
        /// </summary>
        public virtual uint AccessFlag
        {
            // AccessFlag at 40 is the highest field and ends at byte 43, leaving bytes 44 to 47 of
            // the 48-byte Size untouched by this class.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 40);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 40u, 4u);
                GC.KeepAlive(this);
            }
        }
    }
}
