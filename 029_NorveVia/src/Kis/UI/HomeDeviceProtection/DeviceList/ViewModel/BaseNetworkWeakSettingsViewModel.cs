/*
 * Base view model for one network's weak-settings issue. Subclasses supply the counts, name,
 * media, flaw info and state, and the base derives the has-flags and the total from the two
 * counts. The adapter id is fixed at construction and, together with the subclass's network name,
 * decides whether a connection state belongs to this model.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Kis.UI.HomeDeviceProtection.Common;
    using NorveVia.Kis.UI.Services.Hdp;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.Platform.UI.Shell.Services.Hdp;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public abstract class BaseNetworkWeakSettingsViewModel : BaseViewModel, INetworkWeakSettings, IHdpIssue
    {
        public abstract int ActiveWeakSettingsQuantity { get; }

        public abstract ConnectionMedia ConnectionMedia { get; }

        public abstract int IgnoredWeakSettingsQuantity { get; }

        public abstract string NetworkName { get; }

        public abstract SecurityFlawInfo SecurityFlawDescription { get; }

        public abstract WeakSettingsState State { get; }

        /// <summary>
        /// Passes the fixed string "SmartHomeDeviceMonitor" to the base view model, and the guard
        /// checks the adapter id before it is stored.
        /// </summary>
        protected BaseNetworkWeakSettingsViewModel(string adapterId) : base("SmartHomeDeviceMonitor")
        {
            this.AdapterId = Guard.EnsureArgumentIsNotNull<string>(adapterId, null, "adapterId");
        }

        public string AdapterId { get; }

        /// <summary>
        /// The test is != 0 rather than &gt; 0, so any nonzero count sets the flag.
        /// </summary>
        public bool HasActiveWeakSettings => ActiveWeakSettingsQuantity != 0;

        public bool HasIgnoredWeakSettings => IgnoredWeakSettingsQuantity != 0;

        public bool HasWeakSettings => HasActiveWeakSettings || HasIgnoredWeakSettings;

        /// <summary>
        /// For example, 2 active and 1 ignored give 3, while HasActiveWeakSettings and
        /// HasIgnoredWeakSettings are both true.
        /// </summary>
        public int TotalWeakSettingsQuantity => ActiveWeakSettingsQuantity + IgnoredWeakSettingsQuantity;

        public bool IsRelatedToNetwork(NetworkConnectionState networkState)
        {
            Guard.ArgumentIsNotNull<NetworkConnectionState>(networkState, null, "networkState");
            // Both parts must match: a state with the same adapter id but a different network name
            // returns false.
            return networkState.GetAdapterId() == AdapterId && networkState.GetNetworkName() == NetworkName;
        }
    }
}
