/*
 * Presents one device from the home network device list and keeps it in step with the
 * DeviceInformation snapshots that HdpHomeNetworkService supplies. Refresh copies a snapshot into
 * fields, recomputes the gateway and main-router flags and State, rebuilds the installed product
 * list, then raises property and CanExecute notifications; it runs from the constructor and again
 * whenever DeviceChanged reports the same device. Name and DeviceTypeEx edits are sent back to the
 * service as UserProvidedDeviceInformation, and the service returns them in later snapshots. The
 * current NetworkConnectionState, replaced through UpdateNetworkConnectionState, decides whether a
 * gateway is the main router. Installed products, the account profile and mobile feature
 * availability together give ProtectionState and enable the portal and share-license commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Windows.Input;
using NorveVia.Kis.BL;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Confirmations;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.InstalledProducts;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.Log;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.Extensions;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using HostType = NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.HostType;
using NetworkHostType = NorveVia.Platform.NativeInterop.Eka.NetworkServices.HostType;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    [UiEventStatistics]
    public sealed class HdpDeviceViewModel : BaseViewModel, IUiEventModifierForCommandClick, ICommandTechnicalIdModifier
    {
        public enum RemoveDeviceNavigationActionType
        {
            None,
            NavigateToHdpPage
        }

        public enum DeviceState
        {
            LocalHostDevice,
            RemoteDevice,

            UnknownGatewayDevice,
            ServiceDefinedMainRouter,
            ServiceDefinedAdditionalRouter,

            UserDefinedMainRouter,
            UserDefinedAdditionalRouter
        }

        /// <summary>
        /// Matched against HdpInstalledProductViewModel.ServiceId in GetIsKSCProtectionAvailable,
        /// and only for devices whose service-reported DeviceType is Mobile.
        /// </summary>
        public const string MobileKscServiceId1 = "29";
        public const string MobileKscServiceId2 = "30";
        public const string MobileKscServiceId3 = "3";

        /// <summary>
        /// Matched in GetIsKSCProtectionAvailable only for Workstation devices; any one of the two
        /// ids makes HasInstalledProduct true.
        /// </summary>
        public const string WorkstationKscServiceId = "29";
        public const string WorkstationDaldarioServiceId = "42";

        /// <summary>
        /// Control keys are compared with CommandInfo.ControlKey in ModifyCommandClickEvent and
        /// ModifyCommandTechnicalId to decide which statistics data a click carries.
        /// </summary>
        public const string MainRouterExpandMainRouterDetailsControlKey = nameof(MainRouterExpandMainRouterDetailsControlKey);
        public const string MainRouterOpenAdminPageUrlControlKey = nameof(MainRouterOpenAdminPageUrlControlKey);
        public const string MainRouterLearnMoreHowToProtectDevicesControlKey = nameof(MainRouterLearnMoreHowToProtectDevicesControlKey);

        public const string DeviceDetailsOpenAdminPageUrlControlKey = nameof(DeviceDetailsOpenAdminPageUrlControlKey);
        public const string DeviceDetailsLearnMoreHowToProtectDevicesControlKey = nameof(DeviceDetailsLearnMoreHowToProtectDevicesControlKey);

        /// <summary>
        /// Replaced by UpdateNetworkConnectionState, which asserts the network id does not change,
        /// so this always describes the network the device belongs to.
        /// </summary>
        private NetworkConnectionState _networkConnectionState;

        private readonly DelegateCommand _protectMyDevicesCommand;
        private readonly DelegateCommand _openAdminPageUrlCommand;
        private readonly DelegateCommand _changeDeviceTypeCommand;
        private readonly DelegateCommand _showMobileProtectionPageCommand;
        private readonly DelegateCommand _removeDeviceCommand;
        private readonly DelegateCommand _startRescanDeviceCommand;
        private readonly DelegateCommand _stopRescanDeviceCommand;

        private readonly IDeviceTypeMapper _deviceTypeMapper;
        private readonly UcpAccountProfileInfo _ucpAccountProfileType;
        private readonly bool _mobileDeviceProtectionFeatureAvailable;
        private readonly HdpHomeNetworkService _hdpHomeNetworkService;
        private readonly IVpnFeatureChecker _vpnFeatureChecker;

        private readonly Func<InstalledProduct, HdpInstalledProductViewModel> _hdpInstalledProductViewModelFactory;

        /// <summary>
        /// The device type shown to the user: the user-provided type when one exists, otherwise the
        /// type the service detected (see Refresh).
        /// </summary>
        private DeviceType _resultedDeviceTypeEx;

        private DeviceInformation _deviceInformation;
        private bool _isGatewayDevice;
        private bool _isDefinedMainRouter;
        /// <summary>
        /// Flipped by ExpandMainRouterDetails without raising a notification;
        /// ModifyCommandTechnicalId is the only reader.
        /// </summary>
        private bool _isMainRouterDetailsOpen;

        /// <summary>
        /// Holds every member of NetworkHostType, in the order EnumOperations.GetMembers returns
        /// them.
        /// </summary>
        public ObservableCollection<NetworkHostType> DeviceHostTypes { get; } = new ObservableCollection<NetworkHostType>(EnumOperations.GetMembers<NetworkHostType>());

        public ConfirmationRequest<DeviceNameConfirmation> DeviceNameRequest { get; } = new ConfirmationRequest<DeviceNameConfirmation>();

        public ConfirmationRequest<DeviceTypeConfirmation> DeviceTypeRequest { get; } = new ConfirmationRequest<DeviceTypeConfirmation>();

        /// <summary>
        /// Starts empty and is overwritten by Refresh during construction; the Name setter is
        /// bypassed there, so loading a name sends nothing back to the service.
        /// </summary>
        private string _name = string.Empty;

        public HdpDeviceViewModel(
            IHomeDeviceRegistry homeDeviceRegistry,
            NetworkConnectionState networkConnectionState,
            DeviceInformation deviceInformation,
            HdpHomeNetworkService hdpHomeNetworkService,
            IBrinenoPortalRedirector brinenoPortalRedirector,
            ViewNavigator viewNavigator,
            HdpCommandsProvider hdpCommandsFactory,
            IDeviceTypeMapper deviceTypeMapper,
            IUcpAccountInfoProvider ucpAccountInfoProvider,
            IProductFeaturesProvider productFeaturesProvider,
            IVpnFeatureChecker vpnFeatureChecker,
            ITierProvider tierProvider,
            Func<InstalledProduct, HdpInstalledProductViewModel> hdpInstalledProductViewModelFactory)
            : base("SmartHomeDeviceMonitor")
        {
            Guard.ArgumentIsNotNull(homeDeviceRegistry);
            Guard.ArgumentIsNotNull(brinenoPortalRedirector);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(deviceInformation);
            Guard.ArgumentIsNotNull(hdpCommandsFactory);
            Guard.ArgumentIsNotNull(ucpAccountInfoProvider);
            Guard.ArgumentIsNotNull(hdpInstalledProductViewModelFactory);
            Guard.ArgumentIsNotNull(tierProvider);

            _networkConnectionState = Guard.EnsureArgumentIsNotNull(networkConnectionState);
            _deviceTypeMapper = Guard.EnsureArgumentIsNotNull(deviceTypeMapper);
            _hdpHomeNetworkService = Guard.EnsureArgumentIsNotNull(hdpHomeNetworkService);
            _vpnFeatureChecker = Guard.EnsureArgumentIsNotNull(vpnFeatureChecker);
            _hdpInstalledProductViewModelFactory = Guard.EnsureArgumentIsNotNull(hdpInstalledProductViewModelFactory);

            _mobileDeviceProtectionFeatureAvailable = productFeaturesProvider.IsFeatureAvailable(FeatureId.MobileDeviceProtection);
            _ucpAccountProfileType = ucpAccountInfoProvider.GetAccountInfo().Type;
            // A failed tier lookup yields KnownTiers.Unknown rather than an arbitrary id.
            ProductTier = tierProvider.GetCurrentTier(out uint tierId) != ResultCode.sOk
                ? KnownTiers.Unknown
                : (KnownTiers)tierId;

            // The type name serves as the referer for every portal link opened below; the class is
            // sealed, so it is always this class's own name.
            string refererUrl = GetType().Name;
            ManageDevicesCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.ShowManagmentConsole(refererUrl));
            OpenDevicePage = new DelegateCommand(() => viewNavigator.ShowHomeDeviceProtection(EmptyPurchaseScenario.Instance, deviceInformation.NetworkId, deviceInformation.DeviceId));
            PortalLink = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenMainPage(refererUrl));
            OpenRouterVpnPageCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.OpenRouterVpnPage(refererUrl));
            LearnMoreHowToProtectDevicesCommand = new NavigateExternalCommand(hdpCommandsFactory.LearnMoreHowToProtectDevices);
            ExpandMainRouterDetails = new DelegateCommand(() => _isMainRouterDetailsOpen = !_isMainRouterDetailsOpen);
            // The dialog opens with the current name, and a confirmed result goes through the Name
            // setter, which both notifies the view and sends the new name to the service.
            ChangeDeviceNameCommand = new DelegateCommand(() => DeviceNameRequest.Raise(new DeviceNameConfirmation(Name),
                c => Name = c.DeviceName));
            // CanExecute uses the same check that GetBrinenoPortalOsFamily guards, so the guard holds
            // whenever the command runs.
            _protectMyDevicesCommand = new NavigateExternalCommand(() => brinenoPortalRedirector.ShowDashboardWithAccessToken(GetBrinenoPortalOsFamily(), refererUrl), IsDeviceCanBeProtected);
            _showMobileProtectionPageCommand = new DelegateCommand(() => viewNavigator.ShowShareLicensePage(EmptyPurchaseScenario.Instance), IsMobileDevice);
            // Removal is enabled only while the device is offline. A null or None parameter
            // removes the device only, while NavigateToHdpPage also opens the protection page for
            // the network's mesh id.
            _removeDeviceCommand = new DelegateCommand<RemoveDeviceNavigationActionType?>(navigationAfterRemoveDevice =>
                {
                    RemoveDevice();
                    if (navigationAfterRemoveDevice == RemoveDeviceNavigationActionType.NavigateToHdpPage)
                    {
                        viewNavigator.ShowHomeDeviceProtection(EmptyPurchaseScenario.Instance, homeDeviceRegistry.GetNetworkMeshId(deviceInformation.NetworkId));
                    }
                },
                action => !IsConnected);
            // Starting is possible only for an online device with no rescan running, and stopping
            // only while one runs; both read the current snapshot, so Refresh raises their
            // CanExecuteChanged.
            _startRescanDeviceCommand = new DelegateCommand(() => _hdpHomeNetworkService.RescanDevice(DeviceId), () => IsConnected && !IsRescanInProgress);
            _stopRescanDeviceCommand = new DelegateCommand(() => _hdpHomeNetworkService.CancelRescanDevice(DeviceId), () => IsRescanInProgress);
            // GetOptionalAdminPageAction yields an optional action: when present it is invoked,
            // and when absent only a warning trace is written.
            _openAdminPageUrlCommand = new NavigateExternalCommand(() => hdpCommandsFactory.GetOptionalAdminPageAction(_deviceInformation)
                    .Do(openUrlAction => openUrlAction())
                    .Otherwise(() => Tracer.TraceWarning($"Admin page url is not defined for {_deviceInformation.GetTraceInformation() ?? "NULL"}")),
                () => IsAdminPageUrlAvailable);

            // The device type cannot be changed for a main router the service itself identified;
            // State changes in Refresh and UpdateNetworkConnectionState, and both re-evaluate this
            // check.
            _changeDeviceTypeCommand = new DelegateCommand(() => DeviceTypeRequest.Raise(
                    new DeviceTypeConfirmation(_deviceTypeMapper, DeviceTypeEx),
                    c => DeviceTypeEx = c.DeviceType),
                () => State != DeviceState.ServiceDefinedMainRouter);

            _deviceInformation = deviceInformation;
            // Refresh fills every derived field, including _name, _resultedDeviceTypeEx and
            // InstalledProductList, before any binding reads them.
            Refresh(deviceInformation);
            // Subscribing last means OnDeviceChanged is attached only after the initial Refresh
            // has filled the fields it replaces.
            Subscribe(_hdpHomeNetworkService);
        }

        public bool IsConnected => _deviceInformation.IsOnline;

        public string DeviceId => _deviceInformation.DeviceId;

        public bool IsRescanInProgress => _deviceInformation.IsRescanInProgress;

        /// <summary>
        /// Whitespace-only names count as missing here, while TitleType tests only for null or
        /// empty, so a name of spaces still gives a Name title.
        /// </summary>
        public bool HasName => !string.IsNullOrWhiteSpace(Name);

        public bool IsUnknown => DeviceTypeEx == DeviceType.Unknown;

        /// <summary>
        /// Set by Refresh as dash-separated uppercase hex byte pairs, e.g. bytes 0x0A, 0x1B, 0xFF
        /// give "0A-1B-FF"; an empty byte array gives an empty string.
        /// </summary>
        public string MacAddress { get; private set; }

        /// <summary>
        /// Null both when the snapshot has no Address wrapper and when the optional inside it holds
        /// no value.
        /// </summary>
        public IPAddress IpAddress => _deviceInformation.Address?.UnwrapOrCreate(() => null);

        public string Vendor => _deviceInformation.Vendor;

        public bool HasVendor => !string.IsNullOrWhiteSpace(Vendor);

        public bool IsNewDevice => _deviceInformation.IsNewDevice;

        public bool IsLocalHost => HostType == HostType.LocalHost;

        public DateTime LastSeenTime => _deviceInformation.LastSeenTime;

        public HostType HostType => _deviceInformation.HostType;

        /// <summary>
        /// The extended family is derived from both the reported OS family and the detected host
        /// type, so it changes with either of them.
        /// </summary>
        public HdpExtendedOsFamily OsFamily => HdpOsFamilyConverter.ToExtendedOsFamily(_deviceInformation.OsFamily, _deviceInformation.DeviceType);

        public bool NeedToShowOsFamily => DeviceTypeEx != DeviceType.Printer;

        /// <summary>
        /// Rebuilt as a new collection on each Refresh rather than updated in place, so views see
        /// the swap through the property notification Refresh raises.
        /// </summary>
        public ObservableCollection<HdpInstalledProductViewModel> InstalledProductList { get; private set; }

        /// <summary>
        /// True only when a product with one of the listed service ids is installed on a Mobile or
        /// Workstation device; any other product gives false.
        /// </summary>
        public bool HasInstalledProduct => GetIsKSCProtectionAvailable();

        public bool IsCurrentUserOwner { get; private set; }

        /// <summary>
        /// Both a non-empty admin URL and an online device are needed; this is also the CanExecute
        /// of OpenAdminPageUrlCommand.
        /// </summary>
        public bool IsAdminPageUrlAvailable => !string.IsNullOrEmpty(_deviceInformation.AdminPageUrl) && IsConnected;

        /// <summary>
        /// Shown either for the network's gateway or for any device whose displayed type is a
        /// router type, including a type the user set.
        /// </summary>
        public bool ShowAdminPageUrl => IsGatewayDevice || DeviceTypeEx.HasRouterType();

        public bool CanOpenRouterVpnPage => _vpnFeatureChecker.IsVpnFeatureAllowed();

        public DeviceState State { get; private set; }

        public KnownTiers ProductTier { get; }

        /// <summary>
        /// The setter returns early when the value is unchanged, so repeated refreshes with the
        /// same snapshot raise no change event.
        /// </summary>
        public bool IsGatewayDevice
        {
            private set
            {
                if (_isGatewayDevice == value)
                {
                    return;
                }

                _isGatewayDevice = value;
                RaisePropertyChanged(nameof(IsGatewayDevice));
            }
            get => _isGatewayDevice;
        }

        /// <summary>
        /// Besides its own notification, a change re-evaluates the device type and mobile
        /// protection commands.
        /// </summary>
        public bool IsDefinedMainRouter
        {
            private set
            {
                if (_isDefinedMainRouter == value)
                {
                    return;
                }

                _isDefinedMainRouter = value;
                RaisePropertyChanged(nameof(IsDefinedMainRouter));
                _changeDeviceTypeCommand.RaiseCanExecuteChanged();
                _showMobileProtectionPageCommand.RaiseCanExecuteChanged();
            }
            get => _isDefinedMainRouter;
        }

        /// <summary>
        /// Sorting key for the list: gateway first (1), then the local host (2), then remote hosts
        /// (3). Any other HostType reaches Guard.Fail and then sorts as 0.
        /// </summary>
        public int SortedHostType
        {
            get
            {
                switch (HostType)
                {
                    case HostType.Gateway:
                        return 1;
                    case HostType.LocalHost:
                        return 2;
                    case HostType.RemoteHost:
                        return 3;
                    default:
                        Guard.Fail("Unsupported value of HostType");
                        return 0;
                }
            }
        }

        /// <summary>
        /// Priority: an installed matching product wins first. Personal or Premium accounts give
        /// HaveLicense, any other profile gives ProvideNewLicense. After that comes CanBeProtectedMobile
        /// or CanBeProtected, and CannotBeProtected is the fallback. Every read writes a trace
        /// line.
        /// </summary>
        public DeviceProtectionState ProtectionState
        {
            get
            {
                // CannotBeProtected is kept when neither branch below applies. For example, a
                // Mobile device with an installed product whose ServiceId is "30", on a Premium
                // account, gives HaveLicense.
                DeviceProtectionState protectionState = DeviceProtectionState.CannotBeProtected;
                if (GetIsKSCProtectionAvailable())
                {
                    protectionState = _ucpAccountProfileType.In(UcpAccountProfileInfo.Personal, UcpAccountProfileInfo.Premium)
                        ? DeviceProtectionState.HaveLicense
                        : DeviceProtectionState.ProvideNewLicense;
                }
                else if (IsDeviceCanBeProtected())
                {
                    protectionState = GetIsMobileProtectionAvailable()
                        ? DeviceProtectionState.CanBeProtectedMobile
                        : DeviceProtectionState.CanBeProtected;
                }

                Tracer.TraceInformation($"ProtectionState {protectionState} for device MAC:{MacAddress}");
                return protectionState;
            }
        }

        /// <summary>
        /// Reads return the combined value Refresh set; writes come from the device type dialog.
        /// </summary>
        public DeviceType DeviceTypeEx
        {
            get => _resultedDeviceTypeEx;

            set
            {
                if (_resultedDeviceTypeEx == value)
                {
                    return;
                }

                // IsUnknown is raised here because it is derived from this value.
                _resultedDeviceTypeEx = value;
                RaisePropertyChanged(nameof(DeviceTypeEx));
                RaisePropertyChanged(nameof(IsUnknown));

                // Name is None and DeviceType null, so the update carries only the new extended
                // type and leaves the stored name as it is.
                UserProvidedDeviceInformation userDeviceInformation = new UserProvidedDeviceInformation
                {
                    Name = Option.None<string>(),
                    DeviceType = null,
                    DeviceTypeEx = DeviceTypeEx
                };
                ChangeDeviceInfo(userDeviceInformation);
            }
        }

        /// <summary>
        /// A non-empty name wins over the type, and the type over Unknown: e.g. an unnamed device
        /// typed Laptop gives Type, while an unnamed Unknown device gives Unknown.
        /// </summary>
        public HdpDeviceTitleType TitleType
        {
            get
            {
                if (!string.IsNullOrEmpty(Name))
                {
                    return HdpDeviceTitleType.Name;
                }

                if (DeviceTypeEx != DeviceType.Unknown)
                {
                    return HdpDeviceTitleType.Type;
                }

                return HdpDeviceTitleType.Unknown;
            }
        }

        public string Name
        {
            get { return _name; }

            set
            {
                // TitleType and HasName depend on the name, so they are raised alongside it before
                // the change is sent to the service.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                    RaisePropertyChanged(nameof(TitleType));
                    RaisePropertyChanged(nameof(HasName));

                    // Only the name is set here; both type fields stay null, so the device type
                    // stored with the service is left as it is.
                    UserProvidedDeviceInformation userDeviceInformation = new UserProvidedDeviceInformation
                    {
                        Name = Option.Some(Name),
                        DeviceType = null,
                        DeviceTypeEx = null
                    };
                    ChangeDeviceInfo(userDeviceInformation);
                }
            }
        }

        public ICommand ManageDevicesCommand { get; }

        public ICommand OpenDevicePage { get; }

        public ICommand PortalLink { get; }

        public ICommand LearnMoreHowToProtectDevicesCommand { get; }

        public ICommand ChangeDeviceNameCommand { get; }

        public ICommand ExpandMainRouterDetails { get; }

        public ICommand OpenRouterVpnPageCommand { get; }

        public ICommand ProtectMyDevicesCommand => _protectMyDevicesCommand;
        public ICommand RemoveDeviceCommand => _removeDeviceCommand;
        public ICommand ShowMobileProtectionPage => _showMobileProtectionPageCommand;
        public ICommand StartRescanDeviceCommand => _startRescanDeviceCommand;
        public ICommand StopRescanDeviceCommand => _stopRescanDeviceCommand;

        public ICommand OpenAdminPageUrlCommand => _openAdminPageUrlCommand;

        public ICommand ChangeDeviceTypeCommand => _changeDeviceTypeCommand;

        /// <summary>
        /// Identity is decided by DeviceInformation.IsInformationForTheSameDevice, not by
        /// reference, so a fresh snapshot of the same device still matches.
        /// </summary>
        public bool IsTargetViewModel(DeviceInformation device) => _deviceInformation.IsInformationForTheSameDevice(device);

        internal void UpdateNetworkConnectionState(NetworkConnectionState networkConnectionState)
        {
            Guard.ArgumentIsNotNull(networkConnectionState);
            // A connection state from another network would wrongly decide which gateway is the
            // main router, so only a state for the same network id is accepted.
            Guard.Assert(_networkConnectionState.GetNetworkId() == networkConnectionState.GetNetworkId());
            _networkConnectionState = networkConnectionState;

            // These setters raise change notifications only when a value actually changes. State
            // is recalculated after them.
            IsGatewayDevice = _deviceInformation.IsGatewayDevice(_networkConnectionState);
            IsDefinedMainRouter = _deviceInformation.IsDefinedMainRouter(_networkConnectionState);
            // State is assigned through its private setter, which does not notify, so the change
            // is raised explicitly; the device type command's CanExecute depends on State.
            State = CalculateState(_deviceInformation);
            RaisePropertyChanged(nameof(State));
            _changeDeviceTypeCommand.RaiseCanExecuteChanged();
        }

        private void ChangeDeviceInfo(UserProvidedDeviceInformation userDeviceInformation)
        {
            _hdpHomeNetworkService.UpdateUserProvidedDeviceInformation(_deviceInformation.DeviceId, userDeviceInformation);
        }

        private void RemoveDevice()
        {
            // The returned task is not awaited here; the list learns of the removal through the
            // service rather than from this call.
            _hdpHomeNetworkService.RemoveDeviceAsync(_deviceInformation);
        }

        private bool IsDeviceCanBeProtected()
        {
            // When the service did not classify the device, the user-provided extended type is
            // mapped through ToHostType instead; with no user value GetValueOrDefault yields the
            // enum's default value.
            NetworkHostType hostType = _deviceInformation.DeviceType == NetworkHostType.Unknown
                ? ToHostType(_deviceInformation.UserProvidedInformation.DeviceTypeEx.GetValueOrDefault())
                : _deviceInformation.DeviceType;

            return HdpBrinenoPortalAdapter.CanProtectDevice(HasInstalledProduct, hostType, OsFamily);
        }

        private BrinenoPortalOsFamily GetBrinenoPortalOsFamily()
        {
            NetworkHostType hostType = _deviceInformation.DeviceType;
            // ProtectMyDevicesCommand uses IsDeviceCanBeProtected as its CanExecute, so this guard
            // is only reached if the command runs without that check.
            Guard.Argument(IsDeviceCanBeProtected(),
                $"Brineno portal has no solution for this device: {OsFamily}, {hostType}");

            // Only OsFamily decides the portal family; the host type appears only in the trace
            // line.
            BrinenoPortalOsFamily portalOsFamily = HdpBrinenoPortalAdapter.GetBrinenoPortalOsFamily(OsFamily);
            Tracer.TraceInformation($"It is used brineno portal OS {portalOsFamily} for this device: {OsFamily} - {hostType}");
            return portalOsFamily;
        }

        private bool GetIsMobileProtectionAvailable()
        {
            bool isMobileDevice = IsMobileDevice();

            // For example, a phone with the MobileDeviceProtection feature unavailable gives
            // false, and ProtectionState then falls back to CanBeProtected.
            bool canProtectMobileDevice = isMobileDevice && _mobileDeviceProtectionFeatureAvailable;

            Tracer.TraceDebug($"IsMobileProtectionAvailable: {canProtectMobileDevice} DeviceTypeEx: {_deviceInformation.DeviceTypeEx}" +
                              $" UserDeviceTypeEx:{_deviceInformation.UserProvidedInformation.DeviceTypeEx}" +
                              $" MobileDeviceProtectionFeatureAvailable: {_mobileDeviceProtectionFeatureAvailable}");

            return canProtectMobileDevice;
        }

        private bool IsMobileDevice()
        {
            DeviceType deviceType = _deviceInformation.DeviceTypeEx;
            // The user-provided type is consulted only when the service type is Unknown and a user
            // value exists; otherwise the service type decides, even when the user chose another
            // type.
            bool isMobileDevice = deviceType == DeviceType.Unknown && _deviceInformation.UserProvidedInformation.DeviceTypeEx.HasValue
                ? _deviceInformation.UserProvidedInformation.DeviceTypeEx.Value.IsMobileDevice()
                : deviceType.IsMobileDevice();

            return isMobileDevice;
        }

        private bool GetIsKSCProtectionAvailable()
        {
            // The service-reported DeviceType decides which id set applies; a Mobile device with
            // only the Workstation id "42" installed gives false.
            var deviceType = _deviceInformation.DeviceType;
            bool isProtected = deviceType switch
            {
                NetworkHostType.Mobile => InstalledProductList?.Any(p => p.ServiceId.In(MobileKscServiceId1, MobileKscServiceId2, MobileKscServiceId3)) == true,
                NetworkHostType.Workstation => InstalledProductList?.Any(p => p.ServiceId.In(WorkstationKscServiceId, WorkstationDaldarioServiceId)) == true,
                _ => false
            };

            Tracer.TraceDebug($"GetIsKSCProtectionAvailable: {isProtected} " +
                              $"DeviceType: {deviceType} " +
                              $"InstalledProducts:{string.Concat(InstalledProductList?.Select(p => $"Name:{p.Name} ServiceId:{p.ServiceId}") ?? Enumerable.Empty<string>())}");

            return isProtected;
        }

        private void OnDeviceChanged(DeviceInformation device)
        {
            Guard.ArgumentIsNotNull(device);

            // DeviceChanged reports changes for any device on the service, so events for other
            // devices are ignored.
            if (_deviceInformation.IsInformationForTheSameDevice(device))
            {
                Refresh(device);
            }
        }

        private void Refresh(DeviceInformation deviceInformation)
        {
            Guard.ArgumentIsNotNull(deviceInformation);
            // The snapshot is stored first because every property and helper used below reads
            // _deviceInformation rather than the argument.
            _deviceInformation = deviceInformation;

            // Fields are written directly, bypassing the Name and DeviceTypeEx setters, so loading
            // a snapshot never sends a user-provided update back to the service.
            _name = _deviceInformation.UserProvidedInformation.Name.UnwrapOrCreate(() => _deviceInformation.Name);
            MacAddress = string.Join("-", _deviceInformation.MacAddress.Select(b => b.ToString("X2")));
            // A user-provided type overrides the detected one; with no user value the service's
            // DeviceTypeEx is shown.
            _resultedDeviceTypeEx = _deviceInformation.UserProvidedInformation.DeviceTypeEx ?? _deviceInformation.DeviceTypeEx;
            IsGatewayDevice = _deviceInformation.IsGatewayDevice(_networkConnectionState);
            IsDefinedMainRouter = _deviceInformation.IsDefinedMainRouter(_networkConnectionState);
            // CalculateState reads IsGatewayDevice, so both flags must be updated before this
            // line.
            State = CalculateState(deviceInformation);
            InstalledProductList = new ObservableCollection<HdpInstalledProductViewModel>(
                _deviceInformation.InstalledProducts.Select(_hdpInstalledProductViewModelFactory));
            IsCurrentUserOwner = _deviceInformation.InstalledProducts.Any(p => p.IsCurrentUser);

            // One notification for all properties covers every derived getter, since almost all of
            // them read the replaced snapshot.
            RaiseAllPropertiesChanged();

            // Each command's CanExecute reads the snapshot, State or the product list, so all
            // seven are re-evaluated after the fields change.
            _protectMyDevicesCommand.RaiseCanExecuteChanged();
            _showMobileProtectionPageCommand.RaiseCanExecuteChanged();
            _startRescanDeviceCommand.RaiseCanExecuteChanged();
            _stopRescanDeviceCommand.RaiseCanExecuteChanged();
            _removeDeviceCommand.RaiseCanExecuteChanged();
            _openAdminPageUrlCommand.RaiseCanExecuteChanged();
            _changeDeviceTypeCommand.RaiseCanExecuteChanged();
            Tracer.TraceInformation($"Refresh device information: {deviceInformation.GetTraceInformation()}, is main router: {IsGatewayDevice}");
        }

        private DeviceState CalculateState(DeviceInformation device)
        {
            switch (device.HostType)
            {
                case HostType.LocalHost:
                    return DeviceState.LocalHostDevice;
                case HostType.RemoteHost:
                    return DeviceState.RemoteDevice;
                case HostType.Gateway:
                    // A router type detected by the service takes precedence over one the user
                    // set; the gateway flag then chooses main or additional.
                    if (device.DeviceTypeEx.HasRouterType())
                    {
                        return IsGatewayDevice
                            ? DeviceState.ServiceDefinedMainRouter
                            : DeviceState.ServiceDefinedAdditionalRouter;
                    }

                    // With no user-provided information, or a non-router user type, the
                    // null-conditional comparison is false and the device falls through to
                    // UnknownGatewayDevice.
                    if (device.UserProvidedInformation?.DeviceTypeEx.GetValueOrDefault().HasRouterType() == true)
                    {
                        return IsGatewayDevice
                            ? DeviceState.UserDefinedMainRouter
                            : DeviceState.UserDefinedAdditionalRouter;
                    }

                    return DeviceState.UnknownGatewayDevice;
                default:
                    // Any HostType other than the three handled above throws, which stops
                    // CalculateState and therefore the Refresh that called it.
                    throw new UnexpectedValueException(device.HostType);
            }
        }

        private void Subscribe(HdpHomeNetworkService homeNetworkService)
        {
            // The wrapper receives both the forwarding call and a way to detach itself from
            // DeviceChanged.
            homeNetworkService.DeviceChanged += WeakEventHandler.Wrap<HomeDeviceRegistryEvents.DeviceChangedHandler>(
                eh => OnDeviceChanged(eh),
                eh => homeNetworkService.DeviceChanged -= eh);
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            switch (command.ControlKey)
            {
                // Both admin page buttons attach the hashed network id; clicks with any other
                // control key leave the builder unchanged.
                case MainRouterOpenAdminPageUrlControlKey:
                case DeviceDetailsOpenAdminPageUrlControlKey:
                    builder.SetData(new HdpNetworkStatisticsData()
                    {
                        NetworkId = _networkConnectionState.GetHashedNetworkId()
                    });
                    break;
            }
        }

        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (command.ControlKey == MainRouterExpandMainRouterDetailsControlKey)
            {
                // The flag records the value of _isMainRouterDetailsOpen at the time the technical
                // id is built.
                builder.AppendFlag(
                    "ExpandMainRouterDetails",
                    _isMainRouterDetailsOpen
                );
            }
        }

        /// <summary>
        /// Computer and Laptop map to Workstation, and Tablet and MobilePhone map to Mobile. Every other
        /// type except Unknown maps to Other.
        /// </summary>
        internal static NetworkHostType ToHostType(DeviceType deviceTypeEx)
        {
            switch (deviceTypeEx)
            {
                case DeviceType.Computer:
                case DeviceType.Laptop:
                    return NetworkHostType.Workstation;
                case DeviceType.Tablet:
                case DeviceType.MobilePhone:
                    return NetworkHostType.Mobile;
                // Unknown stays Unknown instead of becoming Other, so a device with no type from
                // either source keeps reporting an unknown host type to
                // HdpBrinenoPortalAdapter.CanProtectDevice.
                case DeviceType.Unknown:
                    return NetworkHostType.Unknown;
                default:
                    return NetworkHostType.Other;
            }
        }
    }
}
