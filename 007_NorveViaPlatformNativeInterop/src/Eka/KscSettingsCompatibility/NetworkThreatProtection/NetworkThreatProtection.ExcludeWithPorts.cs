/*
 * Wraps a native exclusion record with protocol, address and port fields in a holder-backed
 * object. EnableIpProto reads and writes a one-byte flag at offset 0 of the record. Equals
 * compares scalars with ==, the remote address with Equals and the local port list in order, so
 * two records match only when every field agrees.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1708267914)]
    public partial class ExcludesWithPorts : EkaStruct, IUnknownStruct
    {
        internal ExcludesWithPorts(IStructHolder holder)
            : base(holder, 1708267914)
        {
        }

        internal unsafe ExcludesWithPorts(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1708267914)
        {
        }

        protected unsafe ExcludesWithPorts(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExcludesWithPorts(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NetworkThreatProtection.ExcludesWithPorts* GetNativePointer()
        {
            return (ksc_settings_compatibility.NetworkThreatProtection.ExcludesWithPorts*)GetNativeValue();
        }

        public unsafe bool EnableIpProto
        {
            get
            {
                // Any nonzero byte counts as true. For example, a stored 0x02 reads as true, not
                // only 0x01.
                bool value = *(byte*)GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return value;
            }
            // Writes the managed bool as a single byte at the same offset the getter reads.
            set
            {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ExcludesWithPorts;
            if (other == null)
            {
                return false;
            }

            // The other side's port list is fetched once and passed to SequenceEqual below.
            var otherValue = other.LocalPorts;
            // SequenceEqual needs the same length and the same order. Ports [80, 443] against
            // [443, 80] are unequal even though they hold the same set. Scalar fields use ==, and
            // RemoteAddress uses its own Equals.
            if (this.EnableIpProto == other.EnableIpProto &&
                this.IpProto == other.IpProto &&
                this.RemoteAddress.Equals(other.RemoteAddress) &&
                this.LocalPorts.SequenceEqual(otherValue) &&
                this.EnableExclude == other.EnableExclude)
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
