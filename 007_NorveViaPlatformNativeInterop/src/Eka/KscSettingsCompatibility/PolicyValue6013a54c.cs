/*
 * Wraps a native policy cell that holds a list of KSVLA certificate blobs. On each read, Value
 * builds a CertificateBlobCollection from the holder and the cell's native address. Equality needs
 * the same blobs in the same order, compared byte by byte through CertificateBlob.Equals, plus
 * equal Mandatory and Locked flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using ksc_settings_compatibility_LargeBlock09=ksc_settings_compatibility.LargeBlock09;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x6013A54C)]
    public partial class PolicyValue6013a54c : EkaStruct, IUnknownStruct
    {
        internal PolicyValue6013a54c(IStructHolder holder)
            :base(holder, 0x6013A54C)
        {
        }

        /// <summary>
        /// Binds to a cell at an existing native address under this type's id.
        /// </summary>
        internal unsafe PolicyValue6013a54c(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x6013A54C)
        {
            ;
        }

        protected unsafe PolicyValue6013a54c(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected PolicyValue6013a54c(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue as the native block type, without checking
        /// the id.
        /// </summary>
        internal unsafe ksc_settings_compatibility_LargeBlock09* ToNativePointer()
        {
            return (ksc_settings_compatibility_LargeBlock09*)GetNativeValue();
        }
        public unsafe System.Collections.Generic.IList< NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.CertificateBlob> Value {
            get {
                void *tx = GetNativeValue();
                // A new collection object comes back on every read, so compare contents rather
                // than references.
                var retVal_ = new CertificateBlobCollection(new StructHolderFieldReference(m_holder, tx));
                GC.KeepAlive(this);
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
            var value_ = obj as PolicyValue6013a54c;
            if(value_ == null)
            {
                return false;
            }
            var __1_val = value_.Value;
            // Order matters: the lists [A,B] and [B,A] are unequal even when they hold the same
            // two blobs. Two empty lists are equal if the flags match.
            var retVal_ = (Value.SequenceEqual(__1_val) &&
               Mandatory == value_.Mandatory &&
               Locked == value_.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
