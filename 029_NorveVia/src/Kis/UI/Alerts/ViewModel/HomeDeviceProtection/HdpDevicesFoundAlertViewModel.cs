/*
 * Builds the "devices found" home device protection alert from the ask-action carried by the alert
 * context. The constructor checks that the action lists at least one device and stores the count.
 * When there is exactly one device, it also reads that device's name, vendor, type and extended OS
 * family and works out whether the device can be protected. Each of the three commands writes a
 * result code into AskObjectAction.ResultAction: showing devices and cancelling both write
 * ActionLoad, and ignoring writes Cancel. If the home device protection view or the total scan
 * view is already visible and focused, the constructor answers ActionLoad itself. TitleType then
 * picks the title wording from these values.
 */
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Alerts.View.HomeDeviceProtection;
using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HomeDeviceProtection
{
    /// <summary>
    /// ViewModel for HdpDevicesFoundAlertView
    /// </summary>
    public sealed class HdpDevicesFoundAlertViewModel : AskObjectActionAlertViewModelBase<HomeDeviceProtectionDevicesFoundAskAction>
    {
        /// <summary>
        /// ViewModel constructor
        /// </summary>
        /// <param name="parameterizedAlertContext">Alert context</param>
        /// <param name="viewNavigator">View navigator instance</param>
        /// <param name="viewFocusStateProvider">Provider of the views focus state</param>
        /// <param name="productType">Product type</param>
        /// <param name="informationCommandFactory">Factory of help article commands</param>
        public HdpDevicesFoundAlertViewModel(
            IParameterizedAlertContext<HomeDeviceProtectionDevicesFoundAskAction> parameterizedAlertContext,
            ViewNavigator viewNavigator,
            ViewFocusStateProvider viewFocusStateProvider,
            ProductType productType,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            // AskObjectAction comes from the base class, so it can only be checked after the base
            // constructor has run, and it must be checked before Devices is read below.
            Guard.ArgumentIsNotNull(AskObjectAction);
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(AskObjectAction.Devices);
            // Any count other than 1 is treated as "many" by the branch below and by TitleType, so
            // a count of 0 must be rejected here.
            Guard.Assert(AskObjectAction.Devices.Count > 0, "Device count can't be 0");
            Guard.ArgumentIsNotNull(informationCommandFactory);

            var devices = AskObjectAction.Devices;
            DeviceCount = devices.Count;

            // Only a single device fills Name, Vendor, DeviceType, OsFamily and
            // IsOnlyOneProtectableDevice. With several devices these keep their defaults: null
            // strings, a zero enum value and false.
            if (DeviceCount == 1)
            {
                OnlyOneDevice = true;
                // The count is known to be 1 at this point, so the one element is taken directly.
                var device = devices.GuardedSingle();
                Name = device.Name;
                Vendor = device.Vendor;
                // DeviceType must be assigned before OsFamily, because the OS family conversion
                // takes the device type as input.
                DeviceType = (Platform.NativeInterop.Eka.NetworkServices.HostType)device.DeviceType;
                OsFamily = HdpOsFamilyConverter.ToExtendedOsFamily((Platform.NativeInterop.Eka.NetworkServices.OsFamily)device.OsFamily, DeviceType);
                // The protectability check uses the converted DeviceType and OsFamily from the two
                // lines above, so those assignments must come first.
                IsOnlyOneProtectableDevice = HdpBrinenoPortalAdapter.CanProtectDevice(device.IsProtected,
                    DeviceType,
                    OsFamily);
            }

            ShowDevicesCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                // The purchase scenario is the shared empty instance, and the mesh id comes from
                // the action. That way the opened view refers to the same mesh as the alert.
                viewNavigator.ShowHomeDeviceProtection(NorveVia.UI.Common.Services.Purchase.Scenarios.EmptyPurchaseScenario.Instance, AskObjectAction.MeshId);
                AlertTracer.TraceInformation("Home Device Protection window shown from Home Device Protection Devices Found Alert");
                AskObjectAction.ResultAction = (uint)ActionId.ActionLoad;
            });

            // Cancelling records the same ActionLoad code as showing devices, so the result code
            // by itself does not tell the two choices apart.
            CancelCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                AlertTracer.TraceInformation("No action in Home Device Protection Devices Found Alert");
                AskObjectAction.ResultAction = (uint)ActionId.ActionLoad;
            });

            // The help link command is built from the action itself, not from the one-device
            // fields, so it exists for any device count.
            ShowMoreInfoCommand = informationCommandFactory.GetHelpHomeDeviceProtectionOneDeviceFoundAlert_GameConsoleLinkCommand(AskObjectAction);

            // IgnoreEnabled is true only when the action's ActionsMask contains the Cancel flag.
            // IgnoreCommand is still created either way.
            IgnoreEnabled = EnumOperations.HasFlag(AskObjectAction.ActionsMask, ActionId.Cancel);
            IgnoreCommand = new AlertCommand(parameterizedAlertContext, () =>
            {
                // NetworkName is assigned further down in the constructor. This lambda runs only
                // when the command executes, so by then the name is already set.
                AlertTracer.TraceInformation($"Ignore device found alerts for {NetworkName}");
                AskObjectAction.ResultAction = (uint)ActionId.Cancel;
            });

            // The native network media value is cast to the UI connection-media enum without any
            // mapping.
            Media = (Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia)AskObjectAction.NetworkMedia;
            NetworkName = AskObjectAction.NetworkName;

            // check focus state
            if (viewFocusStateProvider.IsHdpViewVisibleAndFocused() ||
                viewFocusStateProvider.IsTotalScanVisibleAndFocused())
            {
                // Because the user is already looking at the relevant view, the alert answers
                // ActionLoad on its own and marks the context decided. This happens at the end of
                // the constructor, after every property and command is set.
                AlertTracer.TraceInformation("Home Device Protection Devices Found Alert hide because of HdpView is visible and focused. " +
                    $"Selected Result is {ActionId.ActionLoad}");
                AskObjectAction.ResultAction = (uint)ActionId.ActionLoad;
                ParameterizedAlertContext.TrySetDecided();
            }
        }

        /// <summary>
        /// Check devices quantity
        /// </summary>
        public bool OnlyOneDevice { get; }

        /// <summary>
        /// Device quantity
        /// </summary>
        public int DeviceCount { get; }

        /// <summary>
        /// PrimaryButton command
        /// </summary>
        public ICommand ShowDevicesCommand { get; }

        /// <summary>
        /// CancelButton command
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Command for ignore button to ActionCancel
        /// </summary>
        public ICommand IgnoreCommand { get; }

        /// <summary>
        /// Command to show help article.
        /// </summary>
        public ICommand ShowMoreInfoCommand { get; }

        /// <summary>
        /// Check if only one protectable device was detected
        /// </summary>
        public bool IsOnlyOneProtectableDevice { get; }

        /// <summary>
        /// Device name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Device type, for example laptop, desktop etc...
        /// </summary>
        public Platform.NativeInterop.Eka.NetworkServices.HostType DeviceType { get; }

        /// <summary>
        /// Device vendor name
        /// </summary>
        public string Vendor { get; }

        /// <summary>
        /// Device Os family, it is 'extended' because Other and Unix types are moved to standalone view section
        /// </summary>
        public HdpExtendedOsFamily OsFamily { get; }

        /// <summary>
        /// Check if ignore button is enabled by positive decision
        /// </summary>
        public bool IgnoreEnabled { get; }

        /// <summary>
        /// Wireless or wire type
        /// </summary>
        public Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.ConnectionMedia Media { get; }

        /// <summary>
        /// Public network name
        /// </summary>
        public string NetworkName { get; }

        /// <summary>
        /// Title type of HdpDevicesFoundAlertView, describes device or devices count.
        /// </summary>
        public HdpAlertDeviceTitleType TitleType
        {
            get
            {
                // Example: one device with a blank name, vendor "", DeviceType not Other, and
                // OsFamily Windows gives TypeAndWindows.
                if (!OnlyOneDevice)
                {
                    return HdpAlertDeviceTitleType.Many;
                }

                // Names that are only whitespace count as missing and fall through to the type and
                // vendor rules.
                if (!string.IsNullOrWhiteSpace(Name))
                {
                    return HdpAlertDeviceTitleType.Name;
                }

                // The vendor uses IsNullOrEmpty, not IsNullOrWhiteSpace, so a whitespace-only
                // vendor counts as present. The name check above treats whitespace differently.
                bool hasVendorName = !string.IsNullOrEmpty(Vendor);

                // For a known device type, a vendor name wins. Otherwise any OS family other than
                // Windows falls to the Mac wording.
                if (DeviceType != Platform.NativeInterop.Eka.NetworkServices.HostType.Other)
                {
                    return hasVendorName
                        ? HdpAlertDeviceTitleType.TypeAndVendor
                        : OsFamily == HdpExtendedOsFamily.Windows
                            ? HdpAlertDeviceTitleType.TypeAndWindows
                            : HdpAlertDeviceTitleType.TypeAndMac;
                }

                // This point is reached only for a device of type Other with no usable name.
                if (hasVendorName)
                {
                    return HdpAlertDeviceTitleType.UnknownWithVendor;
                }

                // As above, every non-Windows family, including Unix and Other, maps to the Mac
                // variant.
                return OsFamily == HdpExtendedOsFamily.Windows
                    ? HdpAlertDeviceTitleType.UnknownWithWindows
                    : HdpAlertDeviceTitleType.UnknownWithMac;
            }
        }
    }
}
