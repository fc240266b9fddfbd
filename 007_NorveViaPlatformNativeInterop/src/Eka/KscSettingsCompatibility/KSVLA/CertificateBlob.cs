/*
 * Wraps a native certificate record whose one visible field is a byte vector. On each read,
 * Certificate builds a new ByteVectorWrapper from the holder and the record's native address.
 * Equals compares two blobs byte by byte through those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_KSVLA_CertificateBlob=ksc_settings_compatibility.KSVLA.CertificateBlob;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA
{
  [NativeStructInfo(Id = 0xA3B22D14)]
  public class CertificateBlob : EkaStruct, IUnknownStruct
  {
    internal CertificateBlob(IStructHolder holder)
      :base(holder, 0xA3B22D14)
    {
    }

        /// <summary>
        /// Binds to an existing native record at the pointer under this type's id.
        /// </summary>
        internal unsafe CertificateBlob(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0xA3B22D14)
        {
            ;
        }

        protected unsafe CertificateBlob(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected CertificateBlob(IStructHolder holder, uint id): base(holder, id)
    {
    }

    /// <summary>
    /// A new native record, as the KSVLA settings build one from a certificate's parts.
    /// </summary>
    public CertificateBlob() : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xA3B22D14))
    {
    }


    internal unsafe ksc_settings_compatibility_KSVLA_CertificateBlob* ToNativePointer()
    {
      return (ksc_settings_compatibility_KSVLA_CertificateBlob*)GetNativeValue();
    }
    /// <summary>
    /// Each read returns a new list object, so two reads are never the same reference; compare
    /// their contents instead.
    /// </summary>
    public unsafe System.Collections.Generic.IList< byte> Certificate {
      get {
        // The vector sits at the start of the native value, so this pointer is used unchanged as
        // the field location.
        void *tx = GetNativeValue();
        var retVal_ = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, tx));
        // Keeps this wrapper reachable until the list has been built from the raw pointer.
        System.GC.KeepAlive(this);
        return retVal_;
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if(obj == null)
      {
        return false;
      }
      var value_ = obj as CertificateBlob;
      if(value_ == null)
      {
        return false;
      }
      var __1_val = value_.Certificate;
      // SequenceEqual needs equal lengths and an equal byte at every index: [1,2] against [1,2,3]
      // is false, and two empty certificates are equal.
      var retVal_ = Certificate.SequenceEqual(__1_val);
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return retVal_;
    }
    

  }
}
