namespace NorveVia.Kis.UI.Services.Hdp
{
    /// <summary>
    /// Contains detailed information about home network.
    /// </summary>
    public interface IHdpHomeNetwork : IHdpNetworkState
    {
        /// <summary>
        /// The name that automatically appears for the network.
        /// </summary>
        string NetworkName { get; }

        /// <summary>
        /// Discovered network devices count.
        /// </summary>
        int DeviceCount { get; }

        /// <summary>
        /// OPD is performed at the moment.
        /// </summary>
        bool IsDeviceSearching { get; }

        /// <summary>
        /// Computer is connected to a wifi network which is monitored
        /// by Brineno home network feature.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Wifi network has internet access
        /// </summary>
        bool HasInternet { get; }

        /// <summary>
        /// Indicates that network has discovered devices which are not approved by a user.
        /// </summary>
        bool HasNewDevices { get; }

        /// <summary>
        /// Contains the state of the network.
        /// </summary>
        HomeNetworkState HomeState { get; }

        /// <summary>
        /// Contains a subset of network settings that are
        /// possible to change without a password screen.
        /// </summary>
        INetworkWeakSettings WeakSettings { get; }
    }
}
