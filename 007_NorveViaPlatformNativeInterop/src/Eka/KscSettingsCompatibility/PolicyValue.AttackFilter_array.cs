/*
 * Wraps a native policy value that holds a list of attack filters together with Mandatory and
 * Locked flags. Value gives a list interface backed by the holder and this block's address, not a
 * managed copy. Equals compares the lists element by element in order and then the two flags, and
 * it delegates element comparison to the filters' own equality.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Linq;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2450238932)]
    public partial class PolicyValue920badd4 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Storage is obtained from the holder, tagged with 2450238932.
        /// </summary>
        internal PolicyValue920badd4(IStructHolder holder)
            : base(holder, 2450238932)
        {
        }

        /// <summary>
        /// Attaches to existing native memory at pointer without copying it.
        /// </summary>
        internal unsafe PolicyValue920badd4(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2450238932)
        {
        }

        protected unsafe PolicyValue920badd4(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValue920badd4(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Treats the block as LargeBlock12, and the cast is not checked.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock12* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock12*)GetNativeValue();
        }

        public unsafe IList<NetworkThreatProtection.AttackFilter> Value
        {
            get
            {
                // A new AttackFilterCollection is created on every get, wrapping a
                // StructHolderFieldReference that pairs m_holder with this address.
                void* nativeValue = GetNativeValue();
                var result = new AttackFilterCollection(new StructHolderFieldReference(m_holder, nativeValue));
                // Keeps this wrapper alive until the field reference has captured the address.
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PolicyValue920badd4;
            if (other == null)
            {
                return false;
            }

            // The other list is obtained once before the comparison.
            var otherValue = other.Value;
            // Lists [A, B] and [B, A] are unequal because order matters, and lists of different
            // lengths never match. Mandatory and Locked must also agree.
            if (this.Value.SequenceEqual(otherValue) &&
                this.Mandatory == other.Mandatory &&
                this.Locked == other.Locked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
