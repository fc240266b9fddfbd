/*
 * Wraps a native policy block holding a WebAv heuristic level together with Mandatory and Locked
 * flags. Value converts the first 32-bit int of the block to and from the HeuristicLevel enum, and
 * Equals compares the level and both flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2015906879)]
    public partial class PolicyValue78284c3f : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the id from the NativeStructInfo attribute, and the
        /// protected overloads take an explicit id.
        /// </summary>
        internal PolicyValue78284c3f(IStructHolder holder) : base(holder, 2015906879)
        {
        }
        
        internal unsafe PolicyValue78284c3f(IStructHolder owner, void* pointer) : base(owner, pointer, 2015906879)
        {
        }
        
        protected unsafe PolicyValue78284c3f(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected PolicyValue78284c3f(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe ksc_settings_compatibility.SmallBlock47* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock47*)GetNativeValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.HeuristicLevel Value
        {
            get
            {
                // The cast keeps any raw int, so a stored 5 becomes (HeuristicLevel)5 even if the
                // enum defines no member with value 5.
                int value = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.HeuristicLevel)value;
            }
            // Writes the enum's underlying int into the first four bytes of the block without any
            // range check.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            var cast = obj as PolicyValue78284c3f;

            if(cast == null)
            {
                return false;
            }

            bool result;

            // Mandatory and Locked are read only when the levels already match, because &&
            // short-circuits left to right.
            if(Value == cast.Value && Mandatory == cast.Mandatory && Locked == cast.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the comparison's native reads are finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
