/*
 * Wraps native file-encryption statistics as one list of per-drive statuses and compares two
 * records by that list. DriveStatuses builds a list object around the native vector and this
 * struct's holder on each get. Equals uses SequenceEqual over it, so FleDriveStatus.Equals decides
 * element matches. The constructors bind to a holder under a fixed struct id, optionally at an
 * existing pointer.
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    /// <summary>
    /// The Id here is repeated by the internal constructors below; keep them identical.
    /// </summary>
    [NativeStructInfo(Id = 2736429820)]
    public class FileEncryption : EkaStruct, IUnknownStruct
    {
        internal FileEncryption(IStructHolder holder) : 
            base(holder, 2736429820)
        {
        }
        
        /// <summary>
        /// Wraps the record already present at pointer, owned by owner.
        /// </summary>
        internal unsafe FileEncryption(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 2736429820)
        {
        }
        
        /// <summary>
        /// Protected forms let a subclass pass its own struct id.
        /// </summary>
        protected unsafe FileEncryption(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected FileEncryption(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.FileEncryption* ToNativeFileEncryptionPointer()
        {
            // Returns the native address typed as the layout struct; nothing is copied.
            return ((ksc_settings_compatibility.Statistics.FileEncryption*)(GetNativeValue()));
        }
        
        public unsafe IList<FleDriveStatus> DriveStatuses
        {
            get
            {
                // The vector is read from the struct's native address.
                void* result_vector_ptr = GetNativeValue();
                // The list is tied to m_holder, the holder of this struct.
                FleDriveStatusList _result = new FleDriveStatusList(new StructHolderFieldReference(m_holder, result_vector_ptr));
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
            // Objects that are not FileEncryption or a subclass are unequal.
            FileEncryption cast_obj = (obj as FileEncryption);
            if (cast_obj == null)
            {
                return false;
            }
            // Lists of different lengths are unequal, and equal lengths need matching statuses in
            // the same order. Two empty lists are equal.
            bool _result = (DriveStatuses.SequenceEqual(cast_obj.DriveStatuses));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
