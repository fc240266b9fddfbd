// Stand-in constructors (plat): new native records, which the trusted application items build their exclusion
// rules from (TrustedApplication.ConvertToSettingsItem, ExclusionListItemApp, TrustedApplicationUnitedSettings).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class TrustedApplicationSettings
    {
        public TrustedApplicationSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(681999093U))
        {
        }
    }

    public partial class ExcludeNetSettings
    {
        public ExcludeNetSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1588640895U))
        {
        }
    }
}
