/*
 * Wraps a native device-control principal record. Sid exposes the bytes at the record's start as a
 * list. Equals matches two principals when their SID bytes, Type and Login all agree, and it
 * checks them in that order and stops at the first mismatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.DeviceControl.Principal"/>
    [NativeStructInfo(Id = 1428521044U)]
    public unsafe partial class Principal : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind the wrapper to this type's NativeStructInfo id, and the
        /// protected ones let subclasses supply a different id.
        /// </summary>
        unsafe internal Principal(IStructHolder holder) : base(holder, 1428521044U) { }
        unsafe internal Principal(IStructHolder owner, void* pointer) : base(owner, pointer, 1428521044U) { }
        protected unsafe Principal(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Principal(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the typed native pointer with no KeepAlive, so the caller must keep this wrapper
        /// reachable while the pointer is in use.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.Principal* PrincipalNativePointer() {
            return ((ksc_settings_compatibility.DeviceControl.Principal*)this.GetNativeValue());
        }

        /// <summary>
        /// Уникальный идентификатор объекта, на который распространяется данное правило. В данном случае идентификатор формируется на основе идентификатора пользователя
        /// </summary>
        public unsafe IList<byte> Sid
        {
            get
            {
                void* pValue = this.GetNativeValue();
                // A fresh ByteVectorWrapper tied to m_holder and the field address is returned
                // each call, so repeated reads yield distinct list objects over the same field.
                ByteVectorWrapper tmp = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, pValue));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Objects that are not principals, including null, give false through this as cast.
            Principal tmp = obj as Principal;
            if (tmp == null)
                return false;
            bool result;
            // The SID bytes must match in length and at each index, so 1,2,3 and 1,2 are unequal,
            // and so are 1,2 and 2,1.
            if (Sid.SequenceEqual(tmp.Sid) && 
                Type == tmp.Type && 
                Login == tmp.Login) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
