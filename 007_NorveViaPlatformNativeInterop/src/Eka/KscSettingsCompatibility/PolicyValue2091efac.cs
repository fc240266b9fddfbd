/*
 * Wraps a native policy value whose leading int holds a SnapshotCreationMode, together with the
 * Mandatory and Locked flags used by Equals. CreateSnapshotTaskSettings hands out this type over
 * its own native pointer.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x2091EFAC)]
    public partial class PolicyValue2091efac : EkaStruct, IUnknownStruct
    {
         internal PolicyValue2091efac(IStructHolder holder): base(holder, 0x2091EFAC)
        {
        }

        /// <summary>
        /// The pointer constructor adopts memory owned by the holder rather than allocating any.
        /// The id 0x2091EFAC matches the attribute.
        /// </summary>
        internal unsafe PolicyValue2091efac(IStructHolder owner, void* pointer) : base(owner, pointer, 0x2091EFAC)
        {
        }

        protected unsafe PolicyValue2091efac(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue2091efac(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SmallBlock41* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock41*)GetNativeValue();
        }

        public unsafe SnapshotCreationMode Value
        {
            get {
                // Four bytes at the start of the block are taken as the mode. Any int, including
                // one with no named enum member, passes through unchanged.
                var raw = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (SnapshotCreationMode)raw;
            }

            // The value is stored as its underlying int. Nothing is validated, so the native side
            // receives exactly (int)value.
            set {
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
            PolicyValue2091efac other = obj as PolicyValue2091efac;
            if (other == null)
            {
                return false;
            }
            // The mode is compared first, so Mandatory and Locked are read only when the modes
            // match.
            bool result = Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked;
            // Both wrappers stay reachable until the three native reads are complete.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
