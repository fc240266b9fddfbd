/*
 * Wraps a native system-integrity principal record. Sid exposes the bytes at the record's start as
 * a byte list bound to the holder. Equals treats two principals as equal when their SID bytes
 * match in order and their Login values are equal, and it checks the SID first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.SystemIntegrityMonitor.SimPrincipal"/>
    [NativeStructInfo(Id = 1589621557U)]
    public unsafe partial class SimPrincipal : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix this type's struct id, and the protected ones accept an id
        /// from a subclass.
        /// </summary>
        unsafe internal SimPrincipal(IStructHolder holder) : base(holder, 1589621557U) { }
        unsafe internal SimPrincipal(IStructHolder owner, void* pointer) : base(owner, pointer, 1589621557U) { }
        protected unsafe SimPrincipal(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected SimPrincipal(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns a typed pointer with no KeepAlive, so the caller must keep this wrapper
        /// reachable during use.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SystemIntegrityMonitor.SimPrincipal* SimPrincipalNativePointer() {
            return ((ksc_settings_compatibility.SystemIntegrityMonitor.SimPrincipal*)this.GetNativeValue());
        }

        /// <summary>
        /// Уникальный идентификатор объекта, на который распространяется данное правило. В данном случае идентификатор формируется на основе идентификатора пользователя
        /// </summary>
        public unsafe IList<byte> Sid
        {
            get
            {
                void* pValue = this.GetNativeValue();
                // Each call wraps m_holder and the field's address in a new ByteVectorWrapper, so
                // repeated reads are separate list objects over the same field.
                ByteVectorWrapper tmp = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, pValue));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            SimPrincipal tmp = obj as SimPrincipal;
            if (tmp == null)
                return false;
            bool result;
            // SID bytes must match in count and at each index, so 1,5,21 and 1,5 differ. Login is
            // compared only after the SIDs match.
            if (Sid.SequenceEqual(tmp.Sid) && 
                Login == tmp.Login) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
