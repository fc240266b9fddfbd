/*
 * Maps one native attack-filter record onto a managed object and compares records by value.
 * AttackId reads and writes a 32-bit unsigned value at offset 0 of the record. Equals pairs
 * AttackId with Action, and PolicyValue920badd4 relies on this Equals when it compares whole
 * filter lists.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1425933723)]
    public partial class AttackFilter : EkaStruct, IUnknownStruct
    {
        internal AttackFilter(IStructHolder holder)
            : base(holder, 1425933723)
        {
        }

        internal unsafe AttackFilter(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1425933723)
        {
        }

        protected unsafe AttackFilter(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AttackFilter(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.NetworkThreatProtection.AttackFilter* GetNativePointer()
        {
            return (ksc_settings_compatibility.NetworkThreatProtection.AttackFilter*)GetNativeValue();
        }

        /// <summary>
        /// Reads the first four bytes of the record as uint. For example, if those bytes hold 7,
        /// the getter returns 7.
        /// </summary>
        public unsafe uint AttackId
        {
            get
            {
                uint value = *(uint*)GetNativeValue();
                System.GC.KeepAlive(this);
                return value;
            }
            // Writes straight into native memory, so the change is visible to every wrapper that
            // views the same record.
            set
            {
                *(uint*)GetNativeValue() = value;
                // Keeps this wrapper reachable until the write has finished.
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Marshals the bool as one byte when it crosses into native code.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as AttackFilter;
            if (other == null)
            {
                return false;
            }

            // Both fields are compared with ==. Records equal only when AttackId and Action both
            // match, and a filter with the same id but a different action differs.
            if (this.AttackId == other.AttackId &&
                this.Action == other.Action)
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
