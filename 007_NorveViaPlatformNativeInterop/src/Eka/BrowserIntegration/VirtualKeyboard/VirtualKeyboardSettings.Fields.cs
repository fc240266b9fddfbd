// The virtual keyboard settings record fields that the Equals of ProtectionSettings.cs,
// ServiceSettings.cs and UserSettings.cs compare and that the settings view models read. The layout is
// inferred from the callers, as in VirtualKeyboard.Fields.cs: each record keeps the field its file
// reads at offset 0, and the missing fields follow in the order Equals reads them. An optional value
// is its flag padded to 8 bytes and then the value (Module1.EnabledValues.cs); a native list takes 16
// bytes; a text 32 bytes. So the protection settings are the optional URL categories (0, 24 bytes),
// the optional user list (24, 24 bytes), the password-fields flag (48, padded to 8) and the exclusion
// list (56, 16 bytes): 72 bytes. The service settings hold two optional protection settings of 80
// bytes each; the user settings hold the user id text and then the service settings. The real
// offsets are not known.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard
{
    public partial class ProtectionSettings
    {
        public unsafe UrlMasksListEnabledValue UserList
        {
            get
            {
                var result = new UrlMasksListEnabledValue(m_holder, (NativeLayouts.OptionalUrlMasksList*)((nint)GetNativeValue() + 24L));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool ProtectPasswordFields
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)GetNativeValue() + 48L) != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(byte*)((nint)GetNativeValue() + 48L) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe UrlMasksList Exclusions
        {
            get
            {
                var result = new UrlMasksList(m_holder, (void*)((nint)GetNativeValue() + 56L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ServiceSettings
    {
        public unsafe ProtectionSettingsEnabledValue VirtualKeyboardSettings
        {
            get
            {
                var result = new ProtectionSettingsEnabledValue(m_holder, (NativeLayouts.OptionalProtectionSettings*)((nint)GetNativeValue() + 80L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class UserSettings
    {
        /// <summary>
        /// A new native record, as the settings extensions create for a user with no entry.
        /// </summary>
        public UserSettings()
            : this(NativePragueStruct.Create(295723886u))
        {
        }

        /// <summary>
        /// A copy of the record with its native contents.
        /// </summary>
        public UserSettings DeepCopy() => (UserSettings)DeepCopyEkaStruct();

        public unsafe ServiceSettings ServiceSettings
        {
            get
            {
                var result = new ServiceSettings(m_holder, (void*)((nint)GetNativeValue() + 32L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
