/*
 * Wraps a small native policy value, with type id 390292997u, whose Value is stored as an int and
 * read back as the ConnectionSecurity enum. Unlike the record wrappers, Value reads and writes the
 * native memory directly instead of building nested wrappers. Equals compares Value, Mandatory and
 * Locked with ==.
 */
using NativeLayouts.types;
using ksc_settings_compatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 390292997u)]
    public partial class PolicyValue17436605 : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Holder-only binding with the fixed type id.
        /// </summary>
        internal PolicyValue17436605(IStructHolder holder) : base(holder, 390292997u)
        {
        }

        /// <summary>
        /// Binds at a given address, as the record getters in this document bind their nested
        /// values.
        /// </summary>
        internal unsafe PolicyValue17436605(IStructHolder owner, void* pointer) : base(owner, pointer, 390292997u)
        {
        }

        protected unsafe PolicyValue17436605(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue17436605(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Retypes the address as SmallBlock02 without any check.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock02* GetNativePointer()
        {
            ksc_settings_compatibility.SmallBlock02* result = (ksc_settings_compatibility.SmallBlock02*)GetNativeValue();
            return result;
        }

        public unsafe ConnectionSecurity Value
        {
            get
            {
                // Value occupies the first four bytes of the native block. The int read there is
                // cast to ConnectionSecurity, so numbers outside the enum's named members still
                // come through unchanged.
                int result = *(int*)(void*)GetNativeValue();
                GC.KeepAlive(this);
                return (ConnectionSecurity)result;
            }
            // Writes the enum's underlying int straight into the first four bytes of the native
            // block.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Objects of other types cast to null and are rejected.
            PolicyValue17436605 policyValue = obj as PolicyValue17436605;
            if (policyValue == null)
            {
                return false;
            }
            bool result;
            // Plain == comparisons on Value, then Mandatory, then Locked, stopping at the first
            // difference.
            if (Value == policyValue.Value && Mandatory == policyValue.Mandatory && Locked == policyValue.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
