/*
 * Presents a native Warnings record as an EkaStruct tagged with type id 2436002666u, or with a
 * subclass's id. ThreatsUntreated is read by wrapping this record's start address in a
 * PolicyValuea0fc73cf that shares the holder. Equals compares six warning flags in order, each
 * through its own wrapper's Equals, and stops at the first mismatch.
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
    [NativeStructInfo(Id = 2436002666u)]
    public partial class Warnings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only binding with the fixed type id.
        /// </summary>
        internal Warnings(IStructHolder holder) : base(holder, 2436002666u)
        {
        }

        /// <summary>
        /// Binds at a supplied address under the owning holder.
        /// </summary>
        internal unsafe Warnings(IStructHolder owner, void* pointer) : base(owner, pointer, 2436002666u)
        {
        }

        /// <summary>
        /// The protected overloads accept a derived type's id.
        /// </summary>
        protected unsafe Warnings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Warnings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// This is an unchecked reinterpretation of GetNativeValue's address.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.Warnings* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.Warnings* result = (ksc_settings_compatibility.ApplicationSettings.Warnings*)GetNativeValue();
            return result;
        }

        public unsafe PolicyValuea0fc73cf ThreatsUntreated
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.Warnings* ptr = (ksc_settings_compatibility.ApplicationSettings.Warnings*)(void*)GetNativeValue();
                // Each read returns a new wrapper over this record's start address that shares
                // m_holder.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, ptr);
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
            // Objects of other types become null and make Equals return false.
            Warnings warnings = obj as Warnings;
            if (warnings == null)
            {
                return false;
            }
            bool result;
            // Six members are checked in this order: ThreatsUntreated, RebootRequired,
            // BasesProblems, ProtectionProblems, LicenseProblems, UpdatesAvailable. If
            // ThreatsUntreated differs, nothing else is read.
            if (ThreatsUntreated.Equals(warnings.ThreatsUntreated) && RebootRequired.Equals(warnings.RebootRequired) && BasesProblems.Equals(warnings.BasesProblems) && ProtectionProblems.Equals(warnings.ProtectionProblems) && LicenseProblems.Equals(warnings.LicenseProblems) && UpdatesAvailable.Equals(warnings.UpdatesAvailable))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the comparisons have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
