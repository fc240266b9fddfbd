// List view over a native vector of ApplicationSettings.EventNotifications records of the settings-compatibility policies: items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class EventNotificationsList : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.EventNotifications>
    {
        public EventNotificationsList(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.EventNotifications item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.EventNotifications item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
