/*
 * Wraps a native policy value whose Value is a protection mode stored as a 32-bit integer at
 * offset 0, alongside Mandatory and Locked flags. Getters and setters cast between that integer
 * and the NetworkThreatProtection.ProtectionMode enum directly in native memory. Equals needs the
 * mode and both flags to match.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2635897175)]
    public partial class ProtectionModePolicyValue : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Storage comes from the holder and is tagged with 2635897175.
        /// </summary>
        internal ProtectionModePolicyValue(IStructHolder holder)
            : base(holder, 2635897175)
        {
        }

        internal unsafe ProtectionModePolicyValue(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2635897175)
        {
        }

        protected unsafe ProtectionModePolicyValue(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProtectionModePolicyValue(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Views the block as SmallBlock38, and the cast is not checked.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock38* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock38*)GetNativeValue();
        }

        public unsafe NetworkThreatProtection.ProtectionMode Value
        {
            get
            {
                // Reads four bytes at the start of the block as a signed int.
                int value = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                // The cast does not validate the number, so a stored 99 comes back as
                // (ProtectionMode)99 even if the enum defines no such member.
                return (NetworkThreatProtection.ProtectionMode)value;
            }
            // Writes the enum's underlying integer back to the same four bytes the getter reads.
            set
            {
                *(int*)GetNativeValue() = (int)value;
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

            var other = obj as ProtectionModePolicyValue;
            if (other == null)
            {
                return false;
            }

            // The mode, Mandatory and Locked must all be equal, and the check stops at the first
            // difference.
            if (this.Value == other.Value &&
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
