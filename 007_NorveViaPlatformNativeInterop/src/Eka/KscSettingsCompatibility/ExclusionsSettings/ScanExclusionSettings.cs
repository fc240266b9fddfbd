/*
 * Exposes a native scan-exclusion record to managed code. Enabled reads and writes a single byte
 * as a bool at the struct's native address. Equals compares two exclusions member by member,
 * including a nested object mask and an ordered component sequence. The constructors bind to a
 * holder under a fixed struct id, optionally at an existing pointer. GC.KeepAlive follows native
 * accesses so the wrapper outlives the pointer use.
 */
using AOT;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Aspects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Safe.Interop;
using NorveVia.UI.Framework.ValueMarshallers;
using System;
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 1076004098)]
    public partial class ScanExclusionSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the same id as the NativeStructInfo attribute; change both together.
        /// </summary>
        internal ScanExclusionSettings(IStructHolder holder) : 
            base(holder, 1076004098)
        {
        }
        
        /// <summary>
        /// Attaches to the record already present at pointer, with owner as holder.
        /// </summary>
        internal unsafe ScanExclusionSettings(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 1076004098)
        {
        }
        
        /// <summary>
        /// These protected forms let a subclass pass its own struct id.
        /// </summary>
        protected unsafe ScanExclusionSettings(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected ScanExclusionSettings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ScanExclusionSettings* ToNativeScanExclusionSettingsPointer()
        {
            // Gives the native address typed as the layout struct; no copy is made.
            return ((ksc_settings_compatibility.ExclusionsSettings.ScanExclusionSettings*)(GetNativeValue()));
        }
        
        public unsafe bool Enabled
        {
            // MarshalAs U1 declares the bool as one byte wherever it is marshalled, the same width
            // as the value read here.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the single byte at the struct's native address as a C# bool.
                bool _result = (*((bool*)(GetNativeValue())));
                GC.KeepAlive(this);
                return _result;
            }
            // Stores the bool into that same byte; C# writes true as 1 and false as 0.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)(GetNativeValue())) = value;
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument returns false before any native read.
            if (obj == null)
            {
                return false;
            }
            // Only ScanExclusionSettings or a subclass survives the as cast; anything else is
            // unequal.
            ScanExclusionSettings cast_obj = (obj as ScanExclusionSettings);
            if (cast_obj == null)
            {
                return false;
            }
            // ObjectMask uses its own Equals, and Components uses SequenceEqual, so component
            // order matters: [A, B] and [B, A] are unequal. The && chain stops at the first
            // difference, so later members are not read.
            bool _result = (Enabled == cast_obj.Enabled && ObjectMask.Equals(cast_obj.ObjectMask) && ObjectName == cast_obj.ObjectName && FileHash == cast_obj.FileHash && FileHashType == cast_obj.FileHashType && Comment == cast_obj.Comment && Components.SequenceEqual(cast_obj.Components) && UserTag == cast_obj.UserTag);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
