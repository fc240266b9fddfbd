/*
 * Presents a native Notifications record as an EkaStruct tagged with type id 2818434639u, or with
 * a derived class's id. Preset is read by wrapping this record's start address in a
 * ComponentsNotifications. It is written by passing this record's address and the incoming value's
 * address to Module1.qlt. Equals compares five members in order and stops at the first mismatch.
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
    [NativeStructInfo(Id = 2818434639u)]
    public partial class Notifications : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Holder-only binding with the fixed type id; the other three overloads add an address, a
        /// caller-chosen id, or both.
        /// </summary>
        internal Notifications(IStructHolder holder) : base(holder, 2818434639u)
        {
        }

        internal unsafe Notifications(IStructHolder owner, void* pointer) : base(owner, pointer, 2818434639u)
        {
        }

        protected unsafe Notifications(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Notifications(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets GetNativeValue without any check, so it depends on the wrapper having been
        /// built for this layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.Notifications* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.Notifications* result = (ksc_settings_compatibility.ApplicationSettings.Notifications*)GetNativeValue();
            return result;
        }

        public unsafe ComponentsNotifications Preset
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.Notifications* ptr = (ksc_settings_compatibility.ApplicationSettings.Notifications*)(void*)GetNativeValue();
                // The ComponentsNotifications wrapper receives the same start address as this
                // record and shares m_holder, so reads go to this record's memory.
                ComponentsNotifications result = new ComponentsNotifications(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Dereferences value at once, so a null value throws NullReferenceException before
                // any native call.
                ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications* v = (ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications*)value.NativeValue;
                // Module1.qlt receives this record's start address, retyped as
                // ComponentsNotifications, first and the incoming value's address second; this is
                // the same address the getter wraps.
                Module1.qlt((ksc_settings_compatibility.ApplicationSettings.ComponentsNotifications*)GetNativeValue(), v);
                GC.KeepAlive(this);
                // The value is kept alive as well, because only its raw address was passed on.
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
            Notifications notifications = obj as Notifications;
            if (notifications == null)
            {
                return false;
            }
            bool result;
            // Five members are checked in order: Preset, PresetType, Email, IsSoundEnabled,
            // DefaultPreset. A Preset mismatch ends the check without reading the other four.
            if (Preset.Equals(notifications.Preset) && PresetType.Equals(notifications.PresetType) && Email.Equals(notifications.Email) && IsSoundEnabled.Equals(notifications.IsSoundEnabled) && DefaultPreset.Equals(notifications.DefaultPreset))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers remain reachable until the field comparisons have finished with their
            // native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
