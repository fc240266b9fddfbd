using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of PortSettings records (the monitored ports); every member forwards to the base
    /// helpers.
    /// </summary>
    internal class PortSettingsList : VectorWrapperBase<Eka.KscSettingsCompatibility.TrafficMonitorSettings.PortSettings>
    {
        public PortSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.KscSettingsCompatibility.TrafficMonitorSettings.PortSettings this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        /// <summary>
        /// Appends by inserting at the current Count: an empty vector gets the item at 0, a vector
        /// of 3 at 3.
        /// </summary>
        public override void Add(Eka.KscSettingsCompatibility.TrafficMonitorSettings.PortSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.KscSettingsCompatibility.TrafficMonitorSettings.PortSettings item)
        {
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
