/*
 * Weak-settings model that always reports no issues. Both counts are zero, the state is AllOk and
 * the flaw info is empty, so every derived has-flag in the base is false. Only the network name
 * and connection media vary, and both are read once from the connection state.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Kis.UI.HomeDeviceProtection.Common;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.Platform.UI.Shell.Services.Hdp;
    using NorveVia.UI.Framework.Guards;

    public abstract class BaseNotControlledNetworkWeakSettingsViewModel : BaseNetworkWeakSettingsViewModel
    {
        public override int ActiveWeakSettingsQuantity => 0;

        public override int IgnoredWeakSettingsQuantity => 0;

        public override string NetworkName { get; }

        /// <summary>
        /// Each read builds a new, empty SecurityFlawInfo rather than returning a shared one.
        /// </summary>
        public override SecurityFlawInfo SecurityFlawDescription => new SecurityFlawInfo();

        public override WeakSettingsState State => WeakSettingsState.AllOk;

        public override ConnectionMedia ConnectionMedia { get; }

        /// <summary>
        /// The base constructor runs first, so GetAdapterId is called before the body's guard on
        /// Adapter.
        /// </summary>
        protected BaseNotControlledNetworkWeakSettingsViewModel(NetworkConnectionState networkConnectionState) : base(networkConnectionState.GetAdapterId())
        {
            this.ConnectionMedia = Guard.EnsureArgumentIsNotNull<Adapter>(networkConnectionState.Adapter, null, "networkConnectionState.Adapter").Media;
            this.NetworkName = networkConnectionState.GetNetworkName();
        }
    }
}
