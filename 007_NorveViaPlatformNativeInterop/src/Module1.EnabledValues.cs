// The layout of the native "enabled value" records is inferred from their callers
// (UrlCategoriesEnabledValue, ProtectionSettingsEnabledValue, CredentialsToggle): the enabled flag, one byte, comes
// first, and the value starts at the next 8-byte boundary.

internal partial class Module1
{
    private const int EnabledValueOffset = 8;

    internal static unsafe bool GetUrlCategoriesEnabled(NativeLayouts.OptionalUrlCategories* p) => *(byte*)p != 0;

    internal static unsafe void SetUrlCategoriesEnabled(NativeLayouts.OptionalUrlCategories* p, bool value) => *(byte*)p = value ? (byte)1 : (byte)0;

    internal static unsafe void* GetUrlCategoriesValue(NativeLayouts.OptionalUrlCategories* p) => (byte*)p + EnabledValueOffset;

    internal static unsafe bool GetProtectionSettingsEnabled(NativeLayouts.OptionalProtectionSettings* p) => *(byte*)p != 0;

    internal static unsafe void SetProtectionSettingsEnabled(NativeLayouts.OptionalProtectionSettings* p, bool value) => *(byte*)p = value ? (byte)1 : (byte)0;

    internal static unsafe void* GetProtectionSettingsValue(NativeLayouts.OptionalProtectionSettings* p) => (byte*)p + EnabledValueOffset;

    internal static unsafe bool IsCredentialsEnabled(NativeLayouts.OptionalCredentialsLayout* p) => *(byte*)p != 0;

    internal static unsafe void SetCredentialsEnabled(NativeLayouts.OptionalCredentialsLayout* p, bool value) => *(byte*)p = value ? (byte)1 : (byte)0;

    internal static unsafe void* GetCredentialsValue(NativeLayouts.OptionalCredentialsLayout* p) => (byte*)p + EnabledValueOffset;
}
