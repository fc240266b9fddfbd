/*
 * Exposes native disk-encryption statistics as three lists of drive and volume statuses and
 * compares two records by those lists. Each list property wraps a native vector together with this
 * struct's holder. Equals compares the three lists in order with SequenceEqual. SequenceEqual
 * relies on the element types' Equals, so FdeDriveStatus.Equals decides whether two fixed-drive
 * entries match.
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
    [NativeStructInfo(Id = 1854801882)]
    public partial class DiskEncryption : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed here equals the NativeStructInfo Id and must change with it.
        /// </summary>
        internal DiskEncryption(IStructHolder holder) : 
            base(holder, 1854801882)
        {
        }
        
        /// <summary>
        /// Wraps the record already present at pointer, with owner as its holder.
        /// </summary>
        internal unsafe DiskEncryption(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 1854801882)
        {
        }
        
        /// <summary>
        /// Protected forms let a subclass pass its own struct id.
        /// </summary>
        protected unsafe DiskEncryption(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected DiskEncryption(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.DiskEncryption* ToNativeDiskEncryptionPointer()
        {
            // Returns the native address typed as the layout struct; no copy is made.
            return ((ksc_settings_compatibility.Statistics.DiskEncryption*)(GetNativeValue()));
        }
        
        public unsafe IList<FdeDriveStatus> FixedDriveStatuses
        {
            get
            {
                // The vector is read from the struct's native address.
                void* result_vector_ptr = GetNativeValue();
                // The list shares m_holder with this struct, and a new list object is created on
                // each get.
                FdeDriveStatusList _result = new FdeDriveStatusList(new StructHolderFieldReference(m_holder, result_vector_ptr));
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
            // Objects that are not DiskEncryption or a subclass fail the cast.
            DiskEncryption cast_obj = (obj as DiskEncryption);
            if (cast_obj == null)
            {
                return false;
            }
            // Each list must have the same length, and its elements must match in the same order.
            // Two fixed-drive lists [d1, d2] and [d2, d1] are unequal even when the entries agree,
            // and the later lists are then not compared.
            bool _result = (FixedDriveStatuses.SequenceEqual(cast_obj.FixedDriveStatuses) && RemovableDriveStatuses.SequenceEqual(cast_obj.RemovableDriveStatuses) && VolumeStatuses.SequenceEqual(cast_obj.VolumeStatuses));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
