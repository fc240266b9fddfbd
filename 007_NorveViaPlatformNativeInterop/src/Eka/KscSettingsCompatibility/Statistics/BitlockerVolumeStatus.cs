/*
 * Gives read access to a native status record for one disk volume. VolumeId copies a native
 * character buffer into a new managed string. Equals compares two records across identifier,
 * letter, label, state and conversion progress. The constructors bind to a holder under a fixed
 * struct id, optionally at an existing pointer. GC.KeepAlive after native reads keeps the wrapper
 * reachable while its pointer is in use.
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
    [NativeStructInfo(Id = 105998465)]
    public partial class BitlockerVolumeStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This id and the NativeStructInfo Id are the same number and must change together.
        /// </summary>
        internal BitlockerVolumeStatus(IStructHolder holder) : 
            base(holder, 105998465)
        {
        }
        
        /// <summary>
        /// Binds to a record already present at pointer, with owner as holder.
        /// </summary>
        internal unsafe BitlockerVolumeStatus(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 105998465)
        {
        }
        
        /// <summary>
        /// Lets a subclass pass its own struct id.
        /// </summary>
        protected unsafe BitlockerVolumeStatus(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected BitlockerVolumeStatus(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.BitlockerVolumeStatus* ToNativeBitlockerVolumeStatusPointer()
        {
            // Returns the native address recast to the layout struct, without copying.
            return ((ksc_settings_compatibility.Statistics.BitlockerVolumeStatus*)(GetNativeValue()));
        }
        
        public unsafe string VolumeId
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
            // Non-BitlockerVolumeStatus objects fail the cast and are unequal.
            BitlockerVolumeStatus cast_obj = (obj as BitlockerVolumeStatus);
            if (cast_obj == null)
            {
                return false;
            }
            // Progress is part of equality. Two records with the same VolumeId whose
            // ConversionPercent is 40 and 41 are unequal, so a record compared before and after
            // progress advances no longer matches.
            bool _result = (VolumeId == cast_obj.VolumeId && Letter == cast_obj.Letter && Label == cast_obj.Label && State == cast_obj.State && ConversionPercent == cast_obj.ConversionPercent);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
