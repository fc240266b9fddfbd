/*
 * Wraps one native heuristic record so managed code can read and write its fields in place and
 * compare two records. Each accessor gets the record's address from GetNativeValue, casts it to
 * the field's type and dereferences it. It then calls GC.KeepAlive so the wrapper stays reachable
 * until the pointer has been used. Equals checks Id, Mode, Action and then the Exclusions
 * sequence, and stops at the first difference.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    #nullable enable
    ///<inheritdoc cref="ksc_settings_compatibility.AdaptiveAnomaliesControl.Heuristic"/>
    [NativeStructInfo(Id = 1461938585U)]
    public unsafe partial class Heuristic : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct id to the NativeStructInfo value, and the
        /// protected ones let a derived wrapper pass its own id.
        /// </summary>
        unsafe internal Heuristic(IStructHolder holder) : base(holder, 1461938585U) { }
        unsafe internal Heuristic(IStructHolder owner, void* pointer) : base(owner, pointer, 1461938585U) { }
        protected unsafe Heuristic(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Heuristic(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the same address as a typed native pointer but calls no KeepAlive, so the caller
        /// must keep this wrapper alive while it uses the pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.AdaptiveAnomaliesControl.Heuristic* HeuristicNativePointer() {
            return ((ksc_settings_compatibility.AdaptiveAnomaliesControl.Heuristic*)this.GetNativeValue());
        }


        /// <summary>
        /// Идентификатор эвристики
        /// </summary>
        public unsafe uint Id
        {
            get
            {
                // Id sits at the very start of the struct, so the base address is the field's
                // address. The stored int is reinterpreted as uint, so in an unchecked context a
                // stored -1 reads as 4294967295.
                int tmp = (*((int*)this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((uint)tmp);
            }
            set
            {
                (*((int*)this.GetNativeValue())) = ((int)value);
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // The as cast also accepts derived wrappers, and any other type ends in false.
            Heuristic tmp = obj as Heuristic;
            if (tmp == null)
                return false;
            bool result;
            if (Id == tmp.Id && 
                Mode == tmp.Mode && 
                Action == tmp.Action && 
                 Exclusions.SequenceEqual(tmp.Exclusions)) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
