/*
 * Wraps a native task header and compares two headers by value. Name reads its text through
 * Module1.ReadNativeText and a NativeTextBuffer, not the character-buffer reader the other
 * wrappers use. Equals compares ten members, and for Schedule and RunAs it calls their own Equals.
 * Settings hands out a Header that points into its native memory and shares its holder.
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

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task
{
    [NativeStructInfo(Id = 3536476692)]
    public partial class Header : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id matches the NativeStructInfo Id; change both together.
        /// </summary>
        internal Header(IStructHolder holder) : 
            base(holder, 3536476692)
        {
        }
        
        /// <summary>
        /// Settings uses this form to point a Header into its own native memory.
        /// </summary>
        internal unsafe Header(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 3536476692)
        {
        }
        
        /// <summary>
        /// Protected forms let a subclass supply its own struct id.
        /// </summary>
        protected unsafe Header(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected Header(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Task.Header* ToNativeHeaderPointer()
        {
            // Returns the native address typed as the layout struct; no copy is made.
            return ((ksc_settings_compatibility.Task.Header*)(GetNativeValue()));
        }
        
        public unsafe string Name
        {
            get
            {
                // Builds a new managed string from the native text at the struct's address.
                string _result = new string(Module1.ReadNativeText(((NativeLayouts.types.NativeTextBuffer*)(GetNativeValue()))));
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
            // Other types fail the as cast and are unequal.
            Header cast_obj = (obj as Header);
            if (cast_obj == null)
            {
                return false;
            }
            // Schedule and RunAs use their own Equals, while the other members use ==. The chain
            // stops at the first difference, so a header with another Name is rejected before any
            // nested comparison.
            bool _result = (Name == cast_obj.Name && Type == cast_obj.Type && UniqueId == cast_obj.UniqueId && DisplayName == cast_obj.DisplayName && IsPersistent == cast_obj.IsPersistent && AdmFlags == cast_obj.AdmFlags && IsService == cast_obj.IsService && Schedule.Equals(cast_obj.Schedule) && RunAs.Equals(cast_obj.RunAs) && Origin == cast_obj.Origin);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
