/*
 * Views a native port range record, whose Start bound is an unsigned 16-bit value at offset 0, and
 * compares ranges by their bounds. Getters and setters go straight to native memory and keep the
 * wrapper reachable until the access ends. Equality needs both Start and End to match.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 992948242)]
    public partial class PortRange : EkaStruct, IUnknownStruct
    {
        internal PortRange(IStructHolder holder)
            : base(holder, 992948242)
        {
        }

        internal unsafe PortRange(IStructHolder owner, void* pointer)
            : base(owner, pointer, 992948242)
        {
        }

        protected unsafe PortRange(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PortRange(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NetworkThreatProtection.PortRange* GetNativePointer()
        {
            return (ksc_settings_compatibility.NetworkThreatProtection.PortRange*)GetNativeValue();
        }

        public unsafe ushort Start
        {
            get
            {
                // Reads two bytes as ushort, so Start lies in 0..65535. A stored 80 returns 80.
                ushort value = *(ushort*)GetNativeValue();
                System.GC.KeepAlive(this);
                return value;
            }
            // Stores into the record, so every wrapper over the same memory sees the new bound at
            // once.
            set
            {
                *(ushort*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The bool result is marshaled as one byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PortRange;
            if (other == null)
            {
                return false;
            }

            // Ranges 80–90 and 80–91 differ because End differs. Nothing here checks that Start is
            // no greater than End.
            if (this.Start == other.Start &&
                this.End == other.End)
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
