/*
 * Wraps a native heuristic-group record. Its Id is read and written in place at the start of the
 * struct. Equals treats two groups as equal when their Ids match and their Heuristics sequences
 * hold equal elements in the same order.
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
    ///<inheritdoc cref="ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicGroup"/>
    [NativeStructInfo(Id = 4190676227U)]
    public unsafe partial class HeuristicGroup : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass this type's NativeStructInfo id to the base, and the
        /// protected ones take the id from a derived class.
        /// </summary>
        unsafe internal HeuristicGroup(IStructHolder holder) : base(holder, 4190676227U) { }
        unsafe internal HeuristicGroup(IStructHolder owner, void* pointer) : base(owner, pointer, 4190676227U) { }
        protected unsafe HeuristicGroup(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HeuristicGroup(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Returns the record as a typed native pointer without KeepAlive, so the caller is
        /// responsible for keeping this wrapper alive meanwhile.
        /// </summary>
        internal unsafe ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicGroup* HeuristicGroupNativePointer() {
            return ((ksc_settings_compatibility.AdaptiveAnomaliesControl.HeuristicGroup*)this.GetNativeValue());
        }


        /// <summary>
        /// Идентификатор группы эвристик
        /// </summary>
        public unsafe uint Id
        {
            get
            {
                // The group id is the first four bytes of the struct, and reading them as int and
                // casting keeps the bit pattern, so -1 becomes 4294967295.
                int tmp = (*((int*)this.GetNativeValue()));
                GC.KeepAlive(this);
                return ((uint)tmp);
            }
            // The setter casts uint to int, so in an unchecked context 4294967295 is stored as -1
            // and reads back unchanged through the getter.
            set
            {
                (*((int*)this.GetNativeValue())) = ((int)value);
                GC.KeepAlive(this);
            }
        }
        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(object obj)
        {
            // A null argument or an object of another type makes Equals return false.
            if (obj == null)
                return false;
            HeuristicGroup tmp = obj as HeuristicGroup;
            if (tmp == null)
                return false;
            bool result;
            // Heuristics elements are compared with their default equality and in order, so a
            // different count or any reordering makes the groups unequal. Id is checked first, so
            // the list is read only when the Ids match.
            if (Id == tmp.Id && 
                 Heuristics.SequenceEqual(tmp.Heuristics)) result = true;
            else result = false;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
