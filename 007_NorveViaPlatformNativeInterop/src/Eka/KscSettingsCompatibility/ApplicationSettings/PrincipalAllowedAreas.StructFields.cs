/*
 * Exposes a native PrincipalAllowedAreas record that pairs a Principal with an AllowedAreas value,
 * under type id 2690243921u or a subclass id. The Principal getter builds a Principal view over
 * this record's start address with the shared holder. The setter hands this record's address and
 * the new principal's address to Module1.abtk. Equals requires both the principal and the allowed
 * areas to match.
 */
using NativeLayouts.types;
using ksc_settings_compatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [NativeStructInfo(Id = 2690243921u)]
    public partial class PrincipalAllowedAreas : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only binding with the fixed type id.
        /// </summary>
        internal PrincipalAllowedAreas(IStructHolder holder) : base(holder, 2690243921u)
        {
        }

        /// <summary>
        /// Binds at a given address under the owning holder.
        /// </summary>
        internal unsafe PrincipalAllowedAreas(IStructHolder owner, void* pointer) : base(owner, pointer, 2690243921u)
        {
        }

        protected unsafe PrincipalAllowedAreas(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PrincipalAllowedAreas(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// This is an unchecked reinterpretation of the address returned by GetNativeValue.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.PrincipalAllowedAreas* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.PrincipalAllowedAreas* result = (ksc_settings_compatibility.ApplicationSettings.PrincipalAllowedAreas*)GetNativeValue();
            return result;
        }

        public unsafe Principal Principal
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.PrincipalAllowedAreas* ptr = (ksc_settings_compatibility.ApplicationSettings.PrincipalAllowedAreas*)(void*)GetNativeValue();
                // The Principal view shares both m_holder and this record's start address, so its
                // Sid reads come from this record's memory.
                Principal result = new Principal(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // value.NativeValue is dereferenced here, so assigning null throws before
                // Module1.abtk is reached.
                NativeRecord72* v = (NativeRecord72*)value.NativeValue;
                // Module1.abtk receives this record's address, typed as NativeRecord72, first and
                // the new principal's address second.
                Module1.abtk((NativeRecord72*)GetNativeValue(), v);
                GC.KeepAlive(this);
                // The assigned principal is kept alive because only its raw address was passed on.
                GC.KeepAlive(value);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PrincipalAllowedAreas principalAllowedAreas = obj as PrincipalAllowedAreas;
            if (principalAllowedAreas == null)
            {
                return false;
            }
            bool result;
            // Principal.Equals compares Sid bytes only. Two entries whose Sids match and whose
            // AllowedAreas are equal therefore count as the same.
            if (Principal.Equals(principalAllowedAreas.Principal) && AllowedAreas.Equals(principalAllowedAreas.AllowedAreas))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the comparisons have finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
