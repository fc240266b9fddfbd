using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of FileRule records (the exclusion settings' rule lists); every
    /// member forwards to the base class helpers.
    /// </summary>
    internal class FileRuleList : VectorWrapperBase<Eka.KscSettingsCompatibility.ExclusionsSettings.FileRule>
    {
        public FileRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.KscSettingsCompatibility.ExclusionsSettings.FileRule this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.KscSettingsCompatibility.ExclusionsSettings.FileRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.KscSettingsCompatibility.ExclusionsSettings.FileRule item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
