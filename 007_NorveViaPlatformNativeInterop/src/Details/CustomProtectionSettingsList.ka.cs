// List view over a native vector of ApplicationSettings.CustomProtectionSettings records of the settings-compatibility policies: items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class CustomProtectionSettingsList : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings>
    {
        public CustomProtectionSettingsList(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.CustomProtectionSettings item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
