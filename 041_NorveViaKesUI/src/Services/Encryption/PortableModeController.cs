using System;
using System.Security;
using System.Threading.Tasks;

using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kes.UI.Services.Encryption
{
  public class PortableModeController
  {
    /// <summary>
    /// Both events start with an empty handler, so raising them never needs a null check even with
    /// no subscribers.
    /// </summary>
    public event Action<bool> InstallationFinished = s => { };
    public event Action<PortableModeChangeResult> PasswordChangeFinished = s => { };


    /// <summary>
    /// Construct a new <see cref="PortableModeController"/> object.
    /// </summary>
    /// <param name="portableModeService">The portable mode service.</param>
    /// <param name="removableDriveInfo">Information about the removable drive.</param>
    /// <exception cref="ArgumentNullException">Thrown if any parameter is null.</exception>
    public PortableModeController(
        PortableModeService portableModeService,
        RemovableDriveInfo removableDriveInfo)
    {
      Guard.ArgumentIsNotNull( portableModeService, nameof(portableModeService) );
      Guard.ArgumentIsNotNull( removableDriveInfo, nameof(removableDriveInfo) );

      _portableModeService = portableModeService;
      // Only the drive's instance path is kept; every service call identifies the device by it.
      _deviceId = removableDriveInfo.InstancePath;
    }


    /// <summary>
    /// Start initiating the portable mode, for the given device, with the given password.
    /// The operation is executed asynchronously.
    /// When the operation finishes, the <see cref="InstallationFinished"/> event is raised with the operation result.
    /// </summary>
    /// <param name="password">The password to use for initiating the portable mode.</param>
    public void StartIntallationAsync(SecureString password)
    {
      // Runs on a pool thread, so InstallationFinished is raised on that thread, not the caller's.
      // Subscribers must marshal to the UI themselves.
      Task.Factory.StartNew(() =>
      {
        bool result = _portableModeService.PortableModeInit( _deviceId, password );
        InstallationFinished( result );
      } );
    }


    /// <summary>
    /// Start change password for the given device, with the given old and new passwords.
    /// </summary>
    /// <param name="oldPassword">The old password.</param>
    /// <param name="newPassword">The new password.</param>
    public void StartPasswordChangeAsync(SecureString oldPassword, SecureString newPassword)
    {
      // PasswordChangeFinished is likewise raised on a pool thread. An exception from the service
      // is held in the discarded task and the event is not raised.
      Task.Factory.StartNew( () =>
      {
        PortableModeChangeResult result = _portableModeService.PortableModeChange( _deviceId, oldPassword, newPassword );
        PasswordChangeFinished.Invoke( result );
      } );
    }


    /// <summary>
    /// Cancel the current operation.
    /// </summary>
    public void Cancel()
    {
      _portableModeService.PortableModeCloseObservation( _deviceId );
    }


    private readonly PortableModeService _portableModeService;
    private readonly string _deviceId;
  }
}
