using UcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpClient;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;

/// <summary>
/// Represents service data.
/// </summary>
public sealed class ServiceInstallationViewModel : BaseViewModel
{
    /// <summary>
    /// Gets the install service name.
    /// </summary>
    public required UcpClient.ServiceId InstalledService { get; init; }

    /// <summary>
    /// Gets a value indicating whether the installation of this service has been confirmed by the user.
    /// </summary>
    public required bool IsConfirmed { get; init; }
}
