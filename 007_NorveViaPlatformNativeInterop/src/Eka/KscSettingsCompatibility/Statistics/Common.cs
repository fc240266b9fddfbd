/*
 * Wraps a native statistics record that task results build on. LastResult reinterprets a signed
 * 32-bit native integer as unsigned when read, and converts it back to signed when written. Equals
 * compares LastResult, PercentCompleted and the start and finish times. RunProgram derives from
 * this type and calls this Equals first, so a change here also changes RunProgram equality.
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
    [NativeStructInfo(Id = 475905179)]
    public partial class Common : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id matches the attribute's Id; keep both in step.
        /// </summary>
        internal Common(IStructHolder holder) : 
            base(holder, 475905179)
        {
        }
        
        /// <summary>
        /// Binds to an existing native record at pointer, owned by owner.
        /// </summary>
        internal unsafe Common(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 475905179)
        {
        }
        
        /// <summary>
        /// A subclass uses these protected forms to supply its own struct id.
        /// </summary>
        protected unsafe Common(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }
        
        protected Common(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.Statistics.Common* ToNativeCommonPointer()
        {
            // RunProgram declares a method with this same name that hides this one rather than
            // overriding it.
            return ((ksc_settings_compatibility.Statistics.Common*)(GetNativeValue()));
        }
        
        public unsafe uint LastResult
        {
            get
            {
                // In an unchecked context the cast keeps the bit pattern without a range check, so
                // -1 reads as 4294967295 and int.MinValue reads as 2147483648.
                uint _result = ((uint)((*((int*)(GetNativeValue())))));
                GC.KeepAlive(this);
                return _result;
            }
            // The reverse cast maps values above int.MaxValue to negatives, for example 4294967295
            // is stored as -1. A write followed by a read returns the same uint.
            set
            {
                *((int*)(GetNativeValue())) = ((int)(value));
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
            // The as cast also accepts a RunProgram, so base.Equals calls from RunProgram reach
            // the comparison below.
            Common cast_obj = (obj as Common);
            if (cast_obj == null)
            {
                return false;
            }
            // The members compare in order and stop at the first difference; LastResult is read
            // first.
            bool _result = (LastResult == cast_obj.LastResult && PercentCompleted == cast_obj.PercentCompleted && TimeStart == cast_obj.TimeStart && TimeFinish == cast_obj.TimeFinish);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
