// List view over a native vector of LogInspector.CustomRule records of the settings-compatibility policies: items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class LogInspectorCustomRuleCollection : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule>
    {
        public LogInspectorCustomRuleCollection(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRule item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
