using System;
using System.Linq;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Management;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using UcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;

/// <summary>
/// Represents a view model for a device connected to the account.
/// </summary>
/// <seealso cref="IViewModel" />
/// <seealso cref="UiEventStatisticsAttribute" />
[UiEventStatistics(Send = Send.Never)]
public sealed class ConnectedDeviceViewModel : BaseViewModel, IActivationAware
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectedDeviceViewModel"/> class.
    /// </summary>
    /// <param name="deviceInfo">The device information.</param>
    /// <param name="isThisDevice">Flag indicating, that this device is the device on UI was launched.</param>
    /// <param name="antiTheftPromoRequestFactory">A factory producing view model for Anti-Theft promo window request.</param>
    public ConnectedDeviceViewModel(
        UserDeviceInfo deviceInfo,
        bool isThisDevice,
        Func<AntiTheftPromoRequest> antiTheftPromoRequestFactory)
    {
        // Only the factory is checked here; deviceInfo is dereferenced below without a guard, so a
        // null device info fails on the first property read.
        Guard.ArgumentIsNotNull(antiTheftPromoRequestFactory);

        // The promo request is built only for the device the UI runs on, so every other device
        // keeps a null request and Activate does nothing for it.
        if (isThisDevice)
        {
            AntiTheftPromoRequest = antiTheftPromoRequestFactory();
        }

        HardwareId = deviceInfo.HardwareId;
        GroupId = deviceInfo.GroupId;
        DeviceName = deviceInfo.DeviceName;
        DeviceAlias = deviceInfo.DeviceAlias;
        DeviceType = deviceInfo.DeviceType;
        OsType = deviceInfo.OsType;
        OsVersion = deviceInfo.OsVersion;
        RegistrationTime = deviceInfo.RegistrationTime;
        IsThisDevice = isThisDevice;

        // Each installation is copied into its own view model when the object is built, so
        // Services stays the same until a new instance is created.
        Services = deviceInfo.ServiceInstallations
                             .Select(MapToViewModel)
                             .ToArray();
        
        #region local functions
        static ServiceInstallationViewModel MapToViewModel(ServiceInstallation serviceInstallation)
        {
            // The view model stores the positive form, so an installation reported as unconfirmed
            // shows as IsConfirmed false.
            return new ServiceInstallationViewModel
            {
                InstalledService = serviceInstallation.ServiceId,
                IsConfirmed = !serviceInstallation.IsUnconfirmed
            };
        }
        #endregion
    }

    /// <summary>
    /// Gets the Anti-Theft promo windows request.
    /// </summary>
    public AntiTheftPromoRequest? AntiTheftPromoRequest { get; }

    /// <summary>
    /// Gets the unique hardware-based identifier of the device.
    /// </summary>
    public string HardwareId { get; }

    /// <summary>
    /// Gets the id of the license corresponding to the user device.
    /// </summary>
    public string GroupId { get; }

    /// <summary>
    /// Gets the device's OS type.
    /// </summary>
    public UcpClient.OsType OsType { get; }

    /// <summary>
    /// Gets the device's OS version.
    /// </summary>
    public string OsVersion { get; }

    /// <summary>
    /// Gets the device's type.
    /// </summary>
    public UcpClient.DeviceType DeviceType { get; }

    /// <summary>
    /// Gets the name of the device.
    /// </summary>
    public string DeviceName { get; }

    /// <summary>
    /// Gets the user-defined alias of the device.
    /// </summary>
    public string DeviceAlias { get; }

    /// <summary>
    /// Gets the date of the device's registration in the BRINENO.
    /// </summary>
    public DateTime RegistrationTime { get; }

    /// <summary>
    /// Gets value indicating whether the device was registred in the BRINENO only recently.
    /// </summary>
    public bool IsNewDevice => DateTime.Now - RegistrationTime < TimeSpan.FromDays(days: 7);

    /// <summary>
    /// Gets value indicating whether the device is the one for which its information is displayed.
    /// </summary>
    public bool IsThisDevice { get; }

    /// <summary>
    /// Gets the list of services installed on the device.
    /// </summary>
    public ServiceInstallationViewModel[] Services { get; }

    /// <summary>
    /// Activates AntiTheftPromoRequest to handle Anti-Theft promo event.
    /// </summary>
    public void Activate()
    {
        // The null-conditional call covers devices built with isThisDevice false, which never get
        // a promo request.
        AntiTheftPromoRequest?.RaiseIfRequired();
    }

    /// <summary>
    /// Deactivates the AntiTheftPromoRequest object.
    /// </summary>
    public void Deactivate()
    {

    }
}
