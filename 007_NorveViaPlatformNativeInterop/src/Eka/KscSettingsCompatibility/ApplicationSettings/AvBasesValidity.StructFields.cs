/*
 * Wraps a native AvBasesValidity record so managed code can reach it through the EkaStruct base
 * class. Every constructor hands a struct holder, and in some overloads a native address, to the
 * base together with the type id 1377112568u or an id chosen by a derived class. GetNativePointer
 * and the OldBasesPeriod getter both reinterpret the untyped address that GetNativeValue returns.
 * Equals checks type first, then compares fields through freshly built wrappers.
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
    [NativeStructInfo(Id = 1377112568u)]
    public partial class AvBasesValidity : EkaStruct, IUnknownStruct
    {
        internal AvBasesValidity(IStructHolder holder) : base(holder, 1377112568u)
        {
        }

        /// <summary>
        /// Takes an explicit native address with the owning holder; the property getters in this
        /// document build their nested wrappers through this overload.
        /// </summary>
        internal unsafe AvBasesValidity(IStructHolder owner, void* pointer) : base(owner, pointer, 1377112568u)
        {
        }

        /// <summary>
        /// The protected overloads let a derived wrapper pass its own type id instead of
        /// 1377112568u.
        /// </summary>
        protected unsafe AvBasesValidity(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AvBasesValidity(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.ApplicationSettings.AvBasesValidity* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.AvBasesValidity* result = (ksc_settings_compatibility.ApplicationSettings.AvBasesValidity*)GetNativeValue();
            return result;
        }

        public unsafe PolicyValuea211699a OldBasesPeriod
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.AvBasesValidity* ptr = (ksc_settings_compatibility.ApplicationSettings.AvBasesValidity*)(void*)GetNativeValue();
                // Each read builds a new wrapper over this record's start address that shares
                // m_holder, so two reads return distinct objects over the same address.
                PolicyValuea211699a result = new PolicyValuea211699a(m_holder, ptr);
                // Keeps this wrapper reachable until the raw pointer has been handed on, so the
                // object holding the native memory cannot be collected mid-read.
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // as yields null for unrelated types, so comparing against a different wrapper type
            // returns false instead of throwing; instances of derived classes pass this check.
            AvBasesValidity avBasesValidity = obj as AvBasesValidity;
            if (avBasesValidity == null)
            {
                return false;
            }
            bool result;
            // && stops at the first mismatch, so VeryOldBasesPeriod is never read when
            // OldBasesPeriod already differs.
            if (OldBasesPeriod.Equals(avBasesValidity.OldBasesPeriod) && VeryOldBasesPeriod.Equals(avBasesValidity.VeryOldBasesPeriod))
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
