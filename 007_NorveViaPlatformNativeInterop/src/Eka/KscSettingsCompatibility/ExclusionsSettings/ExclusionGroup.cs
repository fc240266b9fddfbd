/*
 * Wraps a native exclusion-group record so managed code can read it and compare it by value. The
 * constructors bind the wrapper to a struct holder under a fixed struct id, either at an existing
 * native pointer or with the holder alone. Name copies the native character buffer into a new
 * managed string. Equals compares Name and Id rather than references. Native reads are followed by
 * GC.KeepAlive(this), so the wrapper stays reachable until the pointer use ends.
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 4056627862)]
    public partial class ExclusionGroup : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo Id on the class; keep the two
        /// numbers identical when either changes.
        /// </summary>
        internal ExclusionGroup(IStructHolder holder) : 
            base(holder, 4056627862)
        {
        }
        
        /// <summary>
        /// Binds the wrapper to native memory that already exists at pointer, with owner recorded
        /// as its holder.
        /// </summary>
        internal unsafe ExclusionGroup(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 4056627862)
        {
        }
        
        /// <summary>
        /// The protected forms let a derived type pass its own struct id instead of this type's.
        /// </summary>
        protected unsafe ExclusionGroup(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected ExclusionGroup(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ExclusionGroup* ToNativeExclusionGroupPointer()
        {
            // Returns the address GetNativeValue gives, recast to the native layout type; nothing
            // is copied.
            return ((ksc_settings_compatibility.ExclusionsSettings.ExclusionGroup*)(GetNativeValue()));
        }
        
        public unsafe string Name
        {
            get
            {
                // Reads the character buffer at the struct's native address and builds a new
                // managed string from it, so a string already returned is not changed by later
                // native writes.
                string _result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                // Keeps this wrapper reachable until after the native read, so the garbage
                // collector cannot collect it while its pointer is still in use.
                GC.KeepAlive(this);
                return _result;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null is unequal to any instance; an object of another type fails the as cast below,
            // although subclasses of ExclusionGroup pass it.
            if (obj == null)
            {
                return false;
            }
            ExclusionGroup cast_obj = (obj as ExclusionGroup);
            if (cast_obj == null)
            {
                return false;
            }
            // Names compare by value and case-sensitively with string ==, so "Temp" and "temp" are
            // unequal; when the names differ, && stops before Id is read.
            bool _result = (Name == cast_obj.Name && Id == cast_obj.Id);
            GC.KeepAlive(this);
            // obj is kept alive as well, because cast_obj is the same object and its native data
            // was read above.
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
