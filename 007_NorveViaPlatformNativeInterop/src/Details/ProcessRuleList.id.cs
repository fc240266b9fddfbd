using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of ProcessRule records (the exclusion settings' rule lists); every
    /// member forwards to the base class helpers.
    /// </summary>
    internal class ProcessRuleList : VectorWrapperBase<Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRule>
    {
        public ProcessRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRule this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRule item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
