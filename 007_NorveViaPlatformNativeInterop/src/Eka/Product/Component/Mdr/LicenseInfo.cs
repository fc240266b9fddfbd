/*
 * Wraps a native license record holding an expiration date at offset 0, an unsigned version at
 * offset 8 and a description string at offset 12. The date is converted from datetime_t by
 * marshaler.datetime_t_to_DateTime and, like the description, is read-only, so Version is the only
 * writable field. BlobInfo reaches this type through its LicenseInfo property, which wraps the
 * record embedded at that type's offset 8.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    [NativeStructInfo(Id = 0x011180E0)]
    public partial class LicenseInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pin Id 0x011180E0, and the protected ones take an id from a
        /// subclass.
        /// </summary>
        internal LicenseInfo(IStructHolder holder) : this(holder, 0x011180E0)
        { }

        internal unsafe LicenseInfo(IStructHolder owner, void* pointer) : this(owner, pointer, 0x011180E0)
        { }

        protected unsafe LicenseInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected LicenseInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe product.component.mdr.LicenseInfo* v()
        {
            return (product.component.mdr.LicenseInfo*)m_holder.GetValue();
        }

        public unsafe DateTime ExpirationDate
        {
            get
            {
                product.component.mdr.LicenseInfo* ptr = (product.component.mdr.LicenseInfo*)m_holder.GetValue();
                // ptr + 0 addresses the start of the record, and the datetime_t value is copied
                // into a local before conversion.
                datetime_t lval = (datetime_t)(*((datetime_t*)(ptr + 0)));
                DateTime ret_val = marshaler.datetime_t_to_DateTime(lval);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe UInt32 Version
        {
            get
            {
                // Stored as a signed int with unchecked casts, so all 32 bits round-trip:
                // 4294967295 is stored as -1 and reads back unchanged.
                int lval = *((int*)((IntPtr)m_holder.GetValue() + 8).ToPointer());
                UInt32 ret_val = unchecked((UInt32)lval);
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

        public unsafe string UserDescription
        {
            get
            {
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 12).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            LicenseInfo other = obj as LicenseInfo;
            if(other == null)
            {
                return false;
            }

            bool bRet = false;
            var otherExpirationDate = other.ExpirationDate;
            // DateTime == compares ticks only and ignores Kind. The description string is
            // converted only after the date and the version both agree.
            if (ExpirationDate == otherExpirationDate && Version == other.Version)
            {
                var otherUserDescription = other.UserDescription;
                if (UserDescription == otherUserDescription)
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
