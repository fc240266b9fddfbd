/*
 * Wraps a native licensed-object record of two 32-bit fields: an unsigned id at offset 0 and a
 * signed count at offset 4. Both are read and written in place, and Equals treats two records as
 * equal when both fields match.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    [NativeStructInfo(Id = 0x0E8A6D18)]
    public partial class LicensedObject : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct Id, and the protected ones take one from a
        /// subclass. The owner/pointer form wraps a record embedded in the owner's memory.
        /// </summary>
        internal LicensedObject(IStructHolder holder) : this(holder, 0x0E8A6D18)
        { }

        internal unsafe LicensedObject(IStructHolder owner, void* pointer) : this(owner, pointer, 0x0E8A6D18)
        { }

        protected unsafe LicensedObject(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected LicensedObject(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe licensing.facade.product.LicensedObject* v()
        {
            return (licensing.facade.product.LicensedObject*)m_holder.GetValue();
        }

        public unsafe UInt32 LicensedObjectId
        {
            get
            {
                // The id is stored as a signed int and converted with unchecked casts, so values
                // above 2147483647 survive. For example, 3000000000 is stored as -1294967296 and
                // reads back as 3000000000.
                int lval = (int)(*((int*)m_holder.GetValue()));
                uint ret_val = unchecked((uint)lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = unchecked((int)value);
                *((int*)m_holder.GetValue()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe Int32 ObjectsCount
        {
            get
            {
                // The count is signed and passes through unconverted, so a negative stored value
                // is returned as is.
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 4).ToPointer());
                int ret_val = (int)lval;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = value;
                *((int*)((IntPtr)m_holder.GetValue() + 4).ToPointer()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            LicensedObject other = obj as LicensedObject;
            if(other == null)
            {
                return false;
            }

            bool bRet;
            // && skips reading the counts when the ids already differ.
            if (LicensedObjectId == other.LicensedObjectId && ObjectsCount == other.ObjectsCount)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
