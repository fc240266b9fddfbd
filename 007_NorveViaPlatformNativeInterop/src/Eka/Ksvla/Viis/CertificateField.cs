/*
 * Wraps a native certificate field record: the constructors fix its struct Id, and Equals is
 * defined as FieldId and FieldValue both matching.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
    [NativeStructInfo(Id = 0x50F1EDF0)]
    public partial class CertificateField : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pin Id 0x50F1EDF0, and the protected ones let a subclass pass
        /// its own id. The owner/pointer form wraps a record embedded in the owner's memory.
        /// </summary>
        internal CertificateField(IStructHolder holder) : this(holder, 0x50F1EDF0)
        { }

        internal unsafe CertificateField(IStructHolder owner, void* pointer) : this(owner, pointer, 0x50F1EDF0)
        { }

        protected unsafe CertificateField(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected CertificateField(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe ksvla.viis.CertificateField* v()
        {
            return (ksvla.viis.CertificateField*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            CertificateField other = obj as CertificateField;
            if(other == null)
            {
                return false;
            }

            bool bRet;
            // && short-circuits, so FieldValue is read only when the ids already match.
            if (FieldId == other.FieldId && FieldValue == other.FieldValue)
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
