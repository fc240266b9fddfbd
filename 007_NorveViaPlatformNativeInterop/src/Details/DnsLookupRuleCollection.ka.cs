// List view over a native vector of ExclusionsSettings.DnsLookupRule records of the settings-compatibility policies: items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class DnsLookupRuleCollection : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.DnsLookupRule>
    {
        public DnsLookupRuleCollection(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.DnsLookupRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.DnsLookupRule item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
