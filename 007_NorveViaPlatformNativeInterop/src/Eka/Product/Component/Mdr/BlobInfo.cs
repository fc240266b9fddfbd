/*
 * Wraps a native blob record with a status enum at offset 0, an embedded LicenseInfo record at
 * offset 8 and a one-byte flag at offset 56. The enum and the flag are read and written in place.
 * LicenseInfo is returned as a wrapper sharing this record's holder, so its accessors act on this
 * record's bytes. Equals compares the status, then the license info through LicenseInfo.Equals,
 * then the flag.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    [NativeStructInfo(Id = 0x2ECA5951)]
    public partial class BlobInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct Id, and the protected ones let a derived type
        /// supply its own.
        /// </summary>
        internal BlobInfo(IStructHolder holder) : this(holder, 0x2ECA5951)
        { }

        internal unsafe BlobInfo(IStructHolder owner, void* pointer) : this(owner, pointer, 0x2ECA5951)
        { }

        protected unsafe BlobInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected BlobInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe product.component.mdr.BlobInfo* v()
        {
            return (product.component.mdr.BlobInfo*)m_holder.GetValue();
        }

        public unsafe BlobStatus Status
        {
            get
            {
                int lval = *((int*)m_holder.GetValue());
                // The int is cast straight to BlobStatus with no range check, so a stored number
                // that names no member comes back as that raw value.
                BlobStatus ret_val = (BlobStatus)(int)lval;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                int val = (int)value;
                *((int*)m_holder.GetValue()) = val;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe LicenseInfo LicenseInfo
        {
            get
            {
                product.component.mdr.BlobInfo* ptr = (product.component.mdr.BlobInfo*)m_holder.GetValue();
                // Built with the owner/pointer constructor over m_holder, so no new native record
                // is allocated, though a new wrapper is made on every read.
                LicenseInfo ret_val = new LicenseInfo(m_holder, ((IntPtr)ptr + 8).ToPointer());
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe bool IgnoreKpsn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 gives true. The setter writes a C#
                // bool, which stores 1 or 0.
                bool ret_val = *((byte*)((IntPtr)m_holder.GetValue() + 56).ToPointer()) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                bool val = value;
                *((bool*)((IntPtr)m_holder.GetValue() + 56).ToPointer()) = val;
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

            BlobInfo other = obj as BlobInfo;
            if(other == null)
            {
                return false;
            }

            bool bRet = false;
            // The status is compared first, so the two LicenseInfo wrappers are built only when it
            // matches.
            if (Status == other.Status)
            {
                var licenseInfo = this.LicenseInfo;
                var otherLicenseInfo = other.LicenseInfo;
                if (licenseInfo.Equals(otherLicenseInfo) && IgnoreKpsn == other.IgnoreKpsn)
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
