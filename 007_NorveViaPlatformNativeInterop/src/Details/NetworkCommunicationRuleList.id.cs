using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of NetworkCommunicationRule records (the exclusion settings' rule lists); every
    /// member forwards to the base class helpers.
    /// </summary>
    internal class NetworkCommunicationRuleList : VectorWrapperBase<Eka.KscSettingsCompatibility.ExclusionsSettings.NetworkCommunicationRule>
    {
        public NetworkCommunicationRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.KscSettingsCompatibility.ExclusionsSettings.NetworkCommunicationRule this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.KscSettingsCompatibility.ExclusionsSettings.NetworkCommunicationRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.KscSettingsCompatibility.ExclusionsSettings.NetworkCommunicationRule item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
