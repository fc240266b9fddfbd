/*
 * Wraps a native record holding a byte vector as a managed object over memory reached through
 * GetNativeValue. Data exposes that vector as an IList of bytes through a wrapper tied to the
 * holder, and Equals compares two records byte by byte.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Linq;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate
{

    /// <summary>
    /// Declared without partial, so Data is its only property and Equals covers all of it.
    /// </summary>
    [NativeStructInfo(Id = 3776303339)]
    public class CertificateHolder : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal CertificateHolder(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3776303339)
        {
        }

        internal unsafe CertificateHolder(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3776303339)
        {
        }

        protected unsafe CertificateHolder(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected CertificateHolder(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.trusted_certificate.CertificateHolder* GetNativeStructPointer()
        {
            return (ksn.trusted_certificate.CertificateHolder*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<byte> Data
        {
            get
            {
                void* p = GetNativeValue();
                // Each get builds a new ByteVectorWrapper over the vector at offset zero and
                // m_holder; no setter is declared.
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, p));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            CertificateHolder other = obj as CertificateHolder;

            if ((object)other == null)
            {
                return false;
            }

            // SequenceEqual needs equal length and equal bytes in order. For example, 1, 2 against
            // 1, 2, 3 is unequal, and two empty vectors are equal.
            bool result = this.Data.SequenceEqual(other.Data);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
