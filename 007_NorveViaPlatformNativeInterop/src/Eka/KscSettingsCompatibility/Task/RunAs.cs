/*
 * Wraps a native run-as record for a task. Enable reads and writes a single byte as a bool at the
 * struct's native address. Equals compares Enable, Account and Password. Header.Equals calls this
 * comparison for its RunAs member, so a change here changes header equality too. The constructors
 * bind to a holder under a fixed struct id, optionally at an existing pointer.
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
    [NativeStructInfo(Id = 2777113413)]
    public partial class RunAs : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This id equals the NativeStructInfo Id; keep them identical.
        /// </summary>
        internal RunAs(IStructHolder holder) : 
            base(holder, 2777113413)
        {
        }
        
        /// <summary>
        /// Wraps the record already present at pointer, with owner as holder.
        /// </summary>
        internal unsafe RunAs(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 2777113413)
        {
        }
        
        /// <summary>
        /// Lets a subclass pass its own struct id.
        /// </summary>
        protected unsafe RunAs(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected RunAs(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Task.RunAs* ToNativeRunAsPointer()
        {
            // Recasts the native address to the layout type without copying.
            return ((ksc_settings_compatibility.Task.RunAs*)(GetNativeValue()));
        }
        
        public unsafe bool Enable
        {
            // MarshalAs U1 makes the bool one byte wide when marshalled, matching the byte read
            // here.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the byte at the struct's native address as a C# bool.
                bool _result = (*((bool*)(GetNativeValue())));
                GC.KeepAlive(this);
                return _result;
            }
            // Stores the value into that same byte, as 1 for true and 0 for false.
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
            // A null argument is unequal.
            if (obj == null)
            {
                return false;
            }
            // Only RunAs or a subclass passes the cast.
            RunAs cast_obj = (obj as RunAs);
            if (cast_obj == null)
            {
                return false;
            }
            // Password is part of equality, so two records that differ only in password are
            // unequal. The comparison stops early when Enable or Account differs.
            bool _result = (Enable == cast_obj.Enable && Account == cast_obj.Account && Password == cast_obj.Password);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
