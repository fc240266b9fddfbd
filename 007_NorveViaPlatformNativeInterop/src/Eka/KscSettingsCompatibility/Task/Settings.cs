/*
 * Wraps native task settings whose Header member can be read in place or overwritten by copy. The
 * Header getter returns a wrapper pointing at the m_header field inside this struct's memory, with
 * the same holder. The setter copies the native header data of the given wrapper through
 * Module1.CopyNativeHeader. No Equals override is declared, so comparison falls back to whatever
 * the base provides.
 */
using AOT;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Aspects;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Safe.Interop;
using NorveVia.UI.Framework.ValueMarshallers;
using System;
using System.Diagnostics.CodeAnalysis;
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
    /// <summary>
    /// The Id here is repeated by the internal constructors below; keep them identical.
    /// </summary>
    [NativeStructInfo(Id = 1253686807)]
    public class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder holder) : 
            base(holder, 1253686807)
        {
        }
        
        /// <summary>
        /// Wraps settings already present at pointer, owned by owner.
        /// </summary>
        internal unsafe Settings(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 1253686807)
        {
        }
        
        /// <summary>
        /// Protected forms let a subclass supply its own struct id.
        /// </summary>
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected Settings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Task.Settings* ToNativeSettingsPointer()
        {
            // Returns the native address typed as the layout struct; nothing is copied.
            return ((ksc_settings_compatibility.Task.Settings*)(GetNativeValue()));
        }
        
        public unsafe Header Header
        {
            get
            {
                // Typing the pointer as the layout struct lets the getter take the address of
                // m_header below.
                ksc_settings_compatibility.Task.Settings* sc_ptr = (ksc_settings_compatibility.Task.Settings*)(GetNativeValue());
                // The Header gets m_holder and a pointer into this struct, so it addresses this
                // struct's own m_header memory rather than a separate record.
                Header _result = new Header(m_holder, ((void*)(&sc_ptr->m_header)));
                GC.KeepAlive(this);
                return _result;
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                void* nat_value = value.NativeValue;
                // Passes this struct's native address, typed as a header, and then the source
                // header's address.
                Module1.CopyNativeHeader(((ksc_settings_compatibility.Task.Header*)(GetNativeValue())), ((ksc_settings_compatibility.Task.Header*)(nat_value)));
                GC.KeepAlive(this);
                // value must stay reachable until the copy ends, because only its raw pointer is
                // used after the first line.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
    }
}
