/*
 * Wraps a native trace-settings record made of four unsigned 32-bit limits at offsets 4 to 16 and
 * a read-only trace root string at offset 20. The limits are stored as signed ints and read and
 * written in place with unchecked casts, so every 32-bit pattern round-trips. Equals compares
 * TraceState together with the four numbers, and then the root string.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    [NativeStructInfo(Id = 0xF7DA8EFD)]
    public partial class TraceSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct Id, and the protected ones accept an id from a
        /// derived type.
        /// </summary>
        internal TraceSettings(IStructHolder holder) : this(holder, 0xF7DA8EFD)
        { }

        internal unsafe TraceSettings(IStructHolder owner, void* pointer) : this(owner, pointer, 0xF7DA8EFD)
        { }

        protected unsafe TraceSettings(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected TraceSettings(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe product_platform.TraceSettings* v()
        {
            return (product_platform.TraceSettings*)m_holder.GetValue();
        }

        public unsafe UInt32 TraceLevel
        {
            get
            {
                // unchecked keeps the bit pattern: a stored -1 reads as 4294967295, and setting
                // 4294967295 writes -1.
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 4).ToPointer());
                uint ret_val = unchecked((uint)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 4).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 MaxRotationFileCount
        {
            get
            {
                // Each limit has its own 4-byte slot: 8 for the file count, 12 for the per-file
                // size and 16 for the total. Getters and setters must agree on these offsets.
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 8).ToPointer());
                UInt32 ret_val = unchecked((uint)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 8).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 MaxRotationFileSizeMb
        {
            get
            {
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 12).ToPointer());
                UInt32 ret_val = unchecked((UInt32)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 12).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe UInt32 TotalRotationSizeLimitMb
        {
            get
            {
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 16).ToPointer());
                uint ret_val = unchecked((uint)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)((IntPtr)m_holder.GetValue() + 16).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string TraceRoot
        {
            get
            {
                // The root string starts right after the last limit and has a getter only.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 20).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            TraceSettings other = obj as TraceSettings;
            if (other == null)
            {
                return false;
            }

            bool bRet = false;
            // && evaluates left to right and stops at the first mismatch, so TraceRoot is
            // converted only when every numeric field matches.
            if (this.TraceState == other.TraceState
                && TraceLevel == other.TraceLevel
                && MaxRotationFileCount == other.MaxRotationFileCount
                && MaxRotationFileSizeMb == other.MaxRotationFileSizeMb
                && TotalRotationSizeLimitMb == other.TotalRotationSizeLimitMb)
            {
                var otherTraceRoot = other.TraceRoot;
                if (TraceRoot == otherTraceRoot)
                {
                    bRet = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
