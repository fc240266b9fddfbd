using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories
{
    /// <summary>
    /// Creates the view models of the home device protection page: one network list item, the view of the
    /// selected network (the home network's or an uncontrolled network's), the blocked state and the
    /// no-connection state. The rest of each constructor comes from the container.
    /// </summary>
    public sealed class HdpNetworkViewModelFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly NetworkIssuesViewModelFactory _networkIssuesViewModelFactory;

        public HdpNetworkViewModelFactory(IUnityContainer unityContainer, NetworkIssuesViewModelFactory networkIssuesViewModelFactory)
        {
            _unityContainer = Guard.EnsureArgumentIsNotNull(unityContainer, nameof(unityContainer));
            _networkIssuesViewModelFactory = Guard.EnsureArgumentIsNotNull(networkIssuesViewModelFactory, nameof(networkIssuesViewModelFactory));
        }

        public HdpNetworkListItemViewModel CreateNetworkListItemViewModel(NetworkConnectionState networkConnectionState) =>
            _unityContainer.Resolve<HdpNetworkListItemViewModel>(
                new DependencyOverride<NetworkConnectionState>(networkConnectionState),
                new DependencyOverride<MainIssuesViewModel>(_networkIssuesViewModelFactory.CreateMainIssuesViewModel(networkConnectionState)));

        public BaseHdpStateViewModel CreateNetworkViewModel(NetworkConnectionState networkConnectionState) =>
            networkConnectionState.IsHomeNetwork()
                ? _unityContainer.Resolve<HdpHomeNetworkViewModel>(new DependencyOverride<NetworkConnectionState>(networkConnectionState))
                : _unityContainer.Resolve<HdpUncontrolledNetworkViewModel>(new DependencyOverride<NetworkConnectionState>(networkConnectionState));

        public HdpBlockedStateViewModel CreateBlockedViewModel(HdpBlockingState blockingState) =>
            _unityContainer.Resolve<HdpBlockedStateViewModel>(new DependencyOverride<HdpBlockingState>(blockingState));

        public HdpNoConnectionViewModel CreateNoConnectionViewModel() =>
            _unityContainer.Resolve<HdpNoConnectionViewModel>();
    }
}
