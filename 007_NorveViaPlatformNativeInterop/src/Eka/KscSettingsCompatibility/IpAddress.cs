/*
 * Presents a native IP address record as managed objects. Octets wraps the native byte vector in a
 * ByteVectorWrapper that is tied to this struct's holder. Equals treats two addresses as equal
 * when their octet sequences and ZoneIPv6 match. The constructors attach the wrapper to a holder
 * under a fixed struct id, optionally at an existing pointer.
 */
using AOT;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Aspects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Safe.Interop;
using NorveVia.UI.Framework.ValueMarshallers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using static NorveVia.Platform.NativeInterop.Details.ValueMarshaller;
using int8 = System.SByte;
using int16 = System.Int16;
using int32 = System.Int32;
using int64 = System.Int64;
using uint8 = System.Byte;
using uint16 = System.UInt16;
using uint32 = System.UInt32;
using uint64 = System.UInt64;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 946126197)]
    public partial class IpAddress : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id here matches the attribute's Id; keep them identical.
        /// </summary>
        internal IpAddress(IStructHolder holder) : 
            base(holder, 946126197)
        {
        }
        
        /// <summary>
        /// Uses memory that already exists at pointer, held by owner.
        /// </summary>
        internal unsafe IpAddress(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 946126197)
        {
        }
        
        /// <summary>
        /// Protected forms for a subclass that supplies its own struct id.
        /// </summary>
        protected unsafe IpAddress(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected IpAddress(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.IpAddress* ToNativeIpAddressPointer()
        {
            // Recasts the native address to the layout type; nothing is copied.
            return ((ksc_settings_compatibility.IpAddress*)(GetNativeValue()));
        }
        
        public unsafe IList<byte> Octets
        {
            get
            {
                // The byte vector is read from the struct's native address.
                void* result_vector_ptr = GetNativeValue();
                // Passing m_holder into the field reference ties the returned list to the holder
                // that owns this struct; a new wrapper object is built on each get.
                ByteVectorWrapper _result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, result_vector_ptr));
                GC.KeepAlive(this);
                return _result;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is unequal.
            if (obj == null)
            {
                return false;
            }
            // Objects that are not IpAddress or a subclass fail the cast and are unequal.
            IpAddress cast_obj = (obj as IpAddress);
            if (cast_obj == null)
            {
                return false;
            }
            // SequenceEqual checks count and order. Two lists [192, 168, 0, 1] are equal, while a
            // four-byte list and a sixteen-byte list are not. ZoneIPv6 is read only when the
            // octets match.
            bool _result = (Octets.SequenceEqual(cast_obj.Octets) && ZoneIPv6 == cast_obj.ZoneIPv6);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
