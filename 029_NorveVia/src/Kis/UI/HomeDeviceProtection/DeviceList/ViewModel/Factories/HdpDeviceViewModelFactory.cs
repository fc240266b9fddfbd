using System;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.InstalledProducts;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories
{
    /// <summary>
    /// Creates the view model of one device of a network. The network state and the device are
    /// overridden during resolution; the device's installed products are made by the installed
    /// product factory, the rest of the constructor comes from the container.
    /// </summary>
    public sealed class HdpDeviceViewModelFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly HdpInstalledProductViewModelFactory _installedProductViewModelFactory;

        public HdpDeviceViewModelFactory(IUnityContainer unityContainer, HdpInstalledProductViewModelFactory installedProductViewModelFactory)
        {
            _unityContainer = Guard.EnsureArgumentIsNotNull(unityContainer, nameof(unityContainer));
            _installedProductViewModelFactory = Guard.EnsureArgumentIsNotNull(installedProductViewModelFactory, nameof(installedProductViewModelFactory));
        }

        public HdpDeviceViewModel CreateDeviceViewModel(NetworkConnectionState networkConnectionState, DeviceInformation deviceInformation) =>
            _unityContainer.Resolve<HdpDeviceViewModel>(
                new DependencyOverride<NetworkConnectionState>(networkConnectionState),
                new DependencyOverride<DeviceInformation>(deviceInformation),
                new DependencyOverride<Func<InstalledProduct, HdpInstalledProductViewModel>>(_installedProductViewModelFactory.CreateInstalledProductViewModel));
    }
}
