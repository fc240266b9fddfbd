/*
 * Wraps a native certificate record whose content is a byte list starting at offset 0. The list is
 * exposed as a NativeByteList built over a field reference bound to this record's holder. Equals
 * compares two certificates element by element.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
    [NativeStructInfo(Id = 0x3E238F2C)]
    public class Certificate : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct Id, and the protected ones take an id so a
        /// derived type can supply its own. The owner/pointer form wraps a record lying inside
        /// memory the owner holds.
        /// </summary>
        internal Certificate(IStructHolder holder) : this(holder, 0x3E238F2C)
        { }

        internal unsafe Certificate(IStructHolder owner, void* pointer) : this(owner, pointer, 0x3E238F2C)
        { }

        protected unsafe Certificate(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected Certificate(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe ksvla.viis.Certificate* v()
        {
            return (ksvla.viis.Certificate*)m_holder.GetValue();
        }

        public unsafe IList<byte> CertificateProperty
        {
            get
            {
                void* ptr = m_holder.GetValue();
                // The field reference ties the list to m_holder and to the start of the record,
                // and a new list wrapper is built on every read.
                Details.NativeByteList ret_val = new Details.NativeByteList(new StructHolderFieldReference(m_holder, ptr));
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

            Certificate other = obj as Certificate;
            if(other == null)
            {
                return false;
            }

            bool bRet;
            var otherCertificateProperty = other.CertificateProperty;
            // SequenceEqual returns false on different lengths or at the first differing byte, and
            // two empty lists compare equal.
            bRet = CertificateProperty.SequenceEqual(otherCertificateProperty);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
