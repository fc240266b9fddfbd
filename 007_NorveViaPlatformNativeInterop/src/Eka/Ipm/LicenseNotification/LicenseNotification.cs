/*
 * Wraps a native license-notification struct, adding a severity, a toast flag, five optional
 * settings blocks and an optional schedule to what CustomizableItem carries. Scalars are read and
 * written at fixed byte offsets from the holder's pointer, and those offsets must match the native
 * layout. The optional parts go through the typed pointer from v(). Each settings block has its
 * own TryGet method, which reports absence by returning false instead of throwing. Equals runs the
 * base comparison first, then checks the remaining fields in a fixed order, using is_equal on the
 * native settings.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using System;
    using System.Runtime.InteropServices;
    using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;

    [NativeStructInfo(Id = 2521109998u)]
    public partial class LicenseNotification : CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Returns the holder's raw pointer as the typed native struct, for fields reached by name
        /// rather than by offset.
        /// </summary>
        internal unsafe ipm.license_notification.LicenseNotification* v()
        {
            return (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
        }
        public unsafe uint Severity
        {
            get
            {
                // Severity is the 32-bit field at offset 36, stored as int and cast to uint, so a
                // stored -1 reads as 4294967295.
                int result = *(int*)((nint)m_holder.GetValue() + 36);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 36) = (int)value;
                GC.KeepAlive(this);
            }
        }
        public unsafe bool ShowToast
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at offset 40 reads as true, and the setter writes a bool there.
                bool result = *(byte*)((nint)m_holder.GetValue() + 40) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 40) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetBalloonSettingsCopy(out EkaStruct value)
        {
            // When the balloon_settings pointer is empty, value is set to null and the method
            // returns false, so callers must check the result before using value.
            if (!cpp_ptr_has_value(&v()->balloon_settings))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            ipm.license_notification.LicenseNotification* ptr = (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
            // The result comes from copy on the field and is typed only as EkaStruct, so a caller
            // needs a cast to reach the settings' own members. The other four TryGet methods
            // follow the same steps for their own fields.
            value = copy(&ptr->balloon_settings);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetMessageBoxSettingsCopy(out EkaStruct value)
        {
            if (!cpp_ptr_has_value(&v()->message_box_settings))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            ipm.license_notification.LicenseNotification* ptr = (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
            value = copy(&ptr->message_box_settings);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetAlertSettingsCopy(out EkaStruct value)
        {
            if (!cpp_ptr_has_value(&v()->alert_settings))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            ipm.license_notification.LicenseNotification* ptr = (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
            value = copy(&ptr->alert_settings);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetProblemListSettingsCopy(out EkaStruct value)
        {
            if (!cpp_ptr_has_value(&v()->problem_list_settings))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            ipm.license_notification.LicenseNotification* ptr = (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
            value = copy(&ptr->problem_list_settings);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetMainWindowSettingsCopy(out EkaStruct value)
        {
            if (!cpp_ptr_has_value(&v()->main_window_settings))
            {
                GC.KeepAlive(this);
                value = null;
                return false;
            }
            ipm.license_notification.LicenseNotification* ptr = (ipm.license_notification.LicenseNotification*)m_holder.GetValue();
            value = copy(&ptr->main_window_settings);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return true;
        }
        public unsafe Option<NotificationSchedule> Schedule
        {
            get
            {
                Option<NotificationSchedule> result;
                // A null polymorphic pointer yields None. Otherwise the pointee is converted with
                // to_managed and wrapped in Some.
                if (cpp_polymorphic_ptr_is_null(&v()->schedule))
                {
                    result = Option.None<NotificationSchedule>();
                }
                else
                {
                    result = Option.Some<NotificationSchedule>(to_managed(get_ptr(&v()->schedule)));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseNotification licenseNotification = obj as LicenseNotification;
            if (licenseNotification == null)
            {
                return false;
            }
            bool result = false;
            // base.Equals runs first, so a difference in the CustomizableItem part ends the check
            // before any native comparison. result starts false and becomes true only when every
            // nested check passes.
            if (base.Equals(licenseNotification) && Severity == licenseNotification.Severity && ShowToast == licenseNotification.ShowToast)
            {
                // is_equal compares the two native settings fields directly, in this order:
                // balloon, message box, alert, problem list, main window.
                if (is_equal(&v()->balloon_settings, &licenseNotification.v()->balloon_settings))
                {
                    if (is_equal(&v()->message_box_settings, &licenseNotification.v()->message_box_settings))
                    {
                        if (is_equal(&v()->alert_settings, &licenseNotification.v()->alert_settings))
                        {
                            if (is_equal(&v()->problem_list_settings, &licenseNotification.v()->problem_list_settings))
                            {
                                if (is_equal(&v()->main_window_settings, &licenseNotification.v()->main_window_settings))
                                {
                                    // Schedules are compared last, as the Option values the
                                    // Schedule getter returns.
                                    Option<NotificationSchedule> schedule = Schedule;
                                    Option<NotificationSchedule> otherSchedule = licenseNotification.Schedule;
                                    if (schedule.Equals(otherSchedule))
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
