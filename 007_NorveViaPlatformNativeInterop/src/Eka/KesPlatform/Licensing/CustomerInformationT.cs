/*
 * Wraps a native customer_information_t for read-only use. Company builds a fresh managed string
 * from the m_company field through Module1.aavj on each read. Equals compares nine properties of
 * two instances in a fixed order. GC.KeepAlive after each pointer use keeps the wrapper reachable
 * until the native read ends.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 857811640)]
    public partial class CustomerInformationT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal CustomerInformationT(IStructHolder holder)
            : base(holder, 857811640)
        {
        }

        unsafe internal CustomerInformationT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 857811640)
        {
        }

        protected unsafe CustomerInformationT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe CustomerInformationT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.customer_information_t* AsNativePointer()
        {
            return (kes_platform.licensing.customer_information_t*)(GetNativeValue());
        }

        public unsafe string Company {
            get {
                // A new string is built on every call, so a string a caller already holds does not
                // follow later changes to the native field.
                string l = new string(Module1.aavj(&((kes_platform.licensing.customer_information_t*)(GetNativeValue()))->m_company));
                GC.KeepAlive(this);
                return (string)(l);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            CustomerInformationT other = obj as CustomerInformationT;
            if (other == null) {
                return false;
            }
            bool retval;
            // For Company, string == compares contents ordinally, not references, so two
            // separately built copies of the same text match, and two nulls also match.
            if (Company == other.Company && Country == other.Country && Name == other.Name && City == other.City && Address == other.Address && Phone == other.Phone && Fax == other.Fax && EMail == other.EMail && Site == other.Site) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
