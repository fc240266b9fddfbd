/*
 * Holds a native policy value made of a list of IP addresses with masks and the flags Mandatory
 * and Locked, owned by an IStructHolder. The list is exposed as an IList implemented by
 * IpAddressWithMaskCollection over a field reference into the holder. Two values are equal only
 * when their lists match in length, order and elements and both flags agree.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Linq;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3796725191)]
    public partial class PolicyValuee24d6dc7 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-allocated variant, with the fixed id 3796725191.
        /// </summary>
        internal PolicyValuee24d6dc7(IStructHolder holder)
            : base(holder, 3796725191)
        {
        }

        /// <summary>
        /// Wraps memory that already exists at pointer inside owner.
        /// </summary>
        internal unsafe PolicyValuee24d6dc7(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3796725191)
        {
        }

        protected unsafe PolicyValuee24d6dc7(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValuee24d6dc7(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// The raw address is viewed as LargeBlock08 without any check.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock08* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock08*)GetNativeValue();
        }

        /// <summary>
        /// Not cached: each access builds a collection wrapper that pairs m_holder with the current
        /// native address.
        /// </summary>
        public unsafe IList<IpAddressWithMask> Value
        {
            get
            {
                void* nativeValue = GetNativeValue();
                var result = new IpAddressWithMaskCollection(new StructHolderFieldReference(m_holder, nativeValue));
                // Prevents collection of this object before the field reference holds the pointer.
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

            var other = obj as PolicyValuee24d6dc7;
            if (other == null)
            {
                return false;
            }

            // The other side's list is read once and used by SequenceEqual.
            var otherValue = other.Value;
            // The comparison is positional. The same addresses in a different order, or a list
            // with one extra entry, make the values unequal even if the flags match.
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
