/*
 * Gives managed access to a native ProtectionAreas record under type id 3797317962u, or under a
 * derived class's id. SaveSettings wraps a PolicyValuea0fc73cf at this record's start address, the
 * same wrapper type that EmailNotification.Enabled and Warnings.ThreatsUntreated use. Equals
 * compares fifteen members in declaration order and stops at the first difference.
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
    [NativeStructInfo(Id = 3797317962u)]
    public partial class ProtectionAreas : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder with the fixed type id.
        /// </summary>
        internal ProtectionAreas(IStructHolder holder) : base(holder, 3797317962u)
        {
        }

        /// <summary>
        /// Binds at an explicit address under the owning holder.
        /// </summary>
        internal unsafe ProtectionAreas(IStructHolder owner, void* pointer) : base(owner, pointer, 3797317962u)
        {
        }

        /// <summary>
        /// The protected overloads pass through a caller-supplied type id.
        /// </summary>
        protected unsafe ProtectionAreas(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProtectionAreas(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// The cast is unchecked, so the wrapper must have been built for this layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.ProtectionAreas* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.ProtectionAreas* result = (ksc_settings_compatibility.ApplicationSettings.ProtectionAreas*)GetNativeValue();
            return result;
        }

        public unsafe PolicyValuea0fc73cf SaveSettings
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.ProtectionAreas* ptr = (ksc_settings_compatibility.ApplicationSettings.ProtectionAreas*)(void*)GetNativeValue();
                // Each read returns a new wrapper that shares m_holder and this record's start
                // address.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, ptr);
                // Keeps this object reachable until the raw pointer has been handed to the
                // wrapper.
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
            // Unrelated types cast to null and are rejected here.
            ProtectionAreas protectionAreas = obj as ProtectionAreas;
            if (protectionAreas == null)
            {
                return false;
            }
            bool result;
            // Fifteen members are compared in order, from SaveSettings to ExportSettings. For
            // example, if SaveSettings and ExitApplication match but StopProtection differs, three
            // comparisons run and the result is false.
            if (SaveSettings.Equals(protectionAreas.SaveSettings) && ExitApplication.Equals(protectionAreas.ExitApplication) && StopProtection.Equals(protectionAreas.StopProtection) && StopControl.Equals(protectionAreas.StopControl) && ExitPolicy.Equals(protectionAreas.ExitPolicy) && RemoveLicense.Equals(protectionAreas.RemoveLicense) && Uninstall.Equals(protectionAreas.Uninstall) && StartFDERecovery.Equals(protectionAreas.StartFDERecovery) && OpenReports.Equals(protectionAreas.OpenReports) && RestoreFromBackup.Equals(protectionAreas.RestoreFromBackup) && ChangeKLAdmin.Equals(protectionAreas.ChangeKLAdmin) && ManageBackup.Equals(protectionAreas.ManageBackup) && ManageParentControl.Equals(protectionAreas.ManageParentControl) && RemoteConnection.Equals(protectionAreas.RemoteConnection) && ExportSettings.Equals(protectionAreas.ExportSettings))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both objects are held until all the field wrappers have finished with native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
