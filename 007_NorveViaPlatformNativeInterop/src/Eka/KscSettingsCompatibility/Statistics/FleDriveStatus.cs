/*
 * Wraps a native record describing file-level encryption progress on one drive. InstanceId copies
 * a native character buffer into a new managed string. Equals compares eight members, including
 * elapsed and remaining durations, completion percent and files left. FileEncryption compares its
 * DriveStatuses elements with this Equals, so progress members that change during encryption also
 * decide whether two FileEncryption records match.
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
    [NativeStructInfo(Id = 4014451698)]
    public partial class FleDriveStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base equals the NativeStructInfo Id above.
        /// </summary>
        internal FleDriveStatus(IStructHolder holder) : 
            base(holder, 4014451698)
        {
        }
        
        /// <summary>
        /// Binds to memory already at pointer, with owner as holder.
        /// </summary>
        internal unsafe FleDriveStatus(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 4014451698)
        {
        }
        
        /// <summary>
        /// A subclass uses these protected forms to supply its own struct id.
        /// </summary>
        protected unsafe FleDriveStatus(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected FleDriveStatus(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.FleDriveStatus* ToNativeFleDriveStatusPointer()
        {
            // Recasts the native address to the layout type; the data is not copied.
            return ((ksc_settings_compatibility.Statistics.FleDriveStatus*)(GetNativeValue()));
        }
        
        public unsafe string InstanceId
        {
            get
            {
                // Builds a new managed string from the native characters at the struct's address.
                string _result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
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
            // Only FleDriveStatus or a subclass passes the cast.
            FleDriveStatus cast_obj = (obj as FleDriveStatus);
            if (cast_obj == null)
            {
                return false;
            }
            // InstanceId is compared first. Two snapshots of one drive whose NumberFilesLeft is
            // 120 and 119 are unequal, so progress is part of equality. The chain stops at the
            // first mismatch.
            bool _result = (InstanceId == cast_obj.InstanceId && CurrentEncryptingFile == cast_obj.CurrentEncryptingFile && ConversionState == cast_obj.ConversionState && FailureReason == cast_obj.FailureReason && ElapsedDuration == cast_obj.ElapsedDuration && RemainingDuration == cast_obj.RemainingDuration && CompletionPercent == cast_obj.CompletionPercent && NumberFilesLeft == cast_obj.NumberFilesLeft);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
