/*
 * Wraps a native record describing the full-disk encryption state of one drive. SerialId copies a
 * native character buffer into a new managed string. Equals compares identifier, friendly name,
 * operation, conversion state and percentage. DiskEncryption's FixedDriveStatuses list is typed as
 * this class, so the Equals here decides whether entries in that list match during DiskEncryption
 * comparison.
 */
using AOT;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Aspects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Safe.Interop;
using NorveVia.UI.Framework.ValueMarshallers;
using System;
using System.Diagnostics.CodeAnalysis;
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
    [NativeStructInfo(Id = 3041163423)]
    public partial class FdeDriveStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id matches the NativeStructInfo Id; change both together.
        /// </summary>
        internal FdeDriveStatus(IStructHolder holder) : 
            base(holder, 3041163423)
        {
        }
        
        /// <summary>
        /// Binds to memory that already exists at pointer, held by owner.
        /// </summary>
        internal unsafe FdeDriveStatus(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 3041163423)
        {
        }
        
        /// <summary>
        /// Lets a subclass supply its own struct id.
        /// </summary>
        protected unsafe FdeDriveStatus(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected FdeDriveStatus(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.FdeDriveStatus* ToNativeFdeDriveStatusPointer()
        {
            // Recasts the native address without copying the record.
            return ((ksc_settings_compatibility.Statistics.FdeDriveStatus*)(GetNativeValue()));
        }
        
        public unsafe string SerialId
        {
            get
            {
                // Copies the native characters at the struct's address into a new managed string.
                string _result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                // Keeps the wrapper alive until the read has completed.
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
            // Other types fail the as cast; subclasses pass it.
            FdeDriveStatus cast_obj = (obj as FdeDriveStatus);
            if (cast_obj == null)
            {
                return false;
            }
            // SerialId is compared first with case-sensitive ==. When two statuses name different
            // drives, the progress fields are never read; for the same drive, ConversionPercent 10
            // versus 11 still makes them unequal.
            bool _result = (SerialId == cast_obj.SerialId && FriendlyName == cast_obj.FriendlyName && Operation == cast_obj.Operation && ConversionState == cast_obj.ConversionState && ConversionPercent == cast_obj.ConversionPercent);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
