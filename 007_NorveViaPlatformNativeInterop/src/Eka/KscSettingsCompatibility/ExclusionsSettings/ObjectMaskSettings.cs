/*
 * Wraps a native object-mask record whose path can be both read and written from managed code.
 * ObjectPath reads the native character buffer into a new managed string. Its setter passes the
 * managed string to Module1.WriteNativeChars at that same address. Equals compares two masks by
 * ObjectPath and then Recursive. The constructors attach the wrapper to a holder under a fixed
 * struct id, optionally at an existing pointer, and GC.KeepAlive after each native access keeps
 * the wrapper alive while its pointer is used.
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
    [NativeStructInfo(Id = 3131465085)]
    public partial class ObjectMaskSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id given to the base equals the NativeStructInfo Id above; the two must stay in
        /// step.
        /// </summary>
        internal ObjectMaskSettings(IStructHolder holder) : 
            base(holder, 3131465085)
        {
        }
        
        /// <summary>
        /// Wraps native memory that already exists at pointer, owned by owner.
        /// </summary>
        internal unsafe ObjectMaskSettings(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 3131465085)
        {
        }
        
        /// <summary>
        /// A subclass uses these protected forms to supply its own struct id.
        /// </summary>
        protected unsafe ObjectMaskSettings(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected ObjectMaskSettings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.ExclusionsSettings.ObjectMaskSettings* ToNativeObjectMaskSettingsPointer()
        {
            // Recasts the native address to the layout type without copying the data.
            return ((ksc_settings_compatibility.ExclusionsSettings.ObjectMaskSettings*)(GetNativeValue()));
        }
        
        public unsafe string ObjectPath
        {
            get
            {
                // The string is built from the native characters, so it does not track later
                // changes to the buffer.
                string _result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                GC.KeepAlive(this);
                return _result;
            }
            // The exclusion dialog fills a new mask: written where it is read from.
            set
            {
                Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
                // Holds this wrapper alive until the write into its native memory has finished.
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is unequal without touching native memory.
            if (obj == null)
            {
                return false;
            }
            // The as cast accepts ObjectMaskSettings and its subclasses; any other type yields
            // null and is unequal.
            ObjectMaskSettings cast_obj = (obj as ObjectMaskSettings);
            if (cast_obj == null)
            {
                return false;
            }
            // ObjectPath is compared first, and string == is case-sensitive. For example,
            // "C:\Temp\*" and "C:\temp\*" are unequal, and Recursive is then never read.
            bool _result = (ObjectPath == cast_obj.ObjectPath && Recursive == cast_obj.Recursive);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
