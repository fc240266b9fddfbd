/*
 * Connects the native portable-mode and volume-unlock interfaces to the encryption UI. Subscribe
 * attaches four handlers: three open the initial, change-password or unlock window on thread-pool
 * tasks, and the revoke handler closes the unlock window on the raising thread. The public
 * operations encrypt each SecureString with the password crypt before handing it on, log any
 * failure, and turn the ResultCode into a bool or a change result in which only sOk counts as
 * success. The two close operations log failures as warnings and report nothing back to the
 * caller.
 */
using System.Security;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.FileEncryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Kes.UI.Services.Encryption
{
  public class PortableModeService
  {
    /// <summary>
    /// Static, so every instance writes to the same tracer under one component name.
    /// </summary>
    protected static readonly ComponentTracer Trace = ComponentTracer.Get( "EncryptionPortable" );

    /// <summary>
    /// PortableModeChange maps this code, and no other failure code, to WrongOldPassword; unchecked
    /// lets the negative constant convert to ResultCode.
    /// </summary>
    private static readonly ResultCode PortableModePasswordMismatch = unchecked( (ResultCode)( -1357643774 ) );


    public PortableModeService(
      PortableModeRequestsSubscription portableModeRequestsSubscription,
      IPortableVolumeUnlockAccess portableVolumeUnlockAccess,
      IPortableModeFacade portableModeFacade,
      EncryptionViewLauncher encryptionViewLauncher,
      IPasswordCrypt passwordCrypt)
    {
      Guard.ArgumentIsNotNull( portableModeRequestsSubscription, nameof( portableModeRequestsSubscription ) );
      Guard.ArgumentIsNotNull( portableVolumeUnlockAccess, nameof( portableVolumeUnlockAccess ) );
      Guard.ArgumentIsNotNull( portableModeFacade, nameof( portableModeFacade ) );
      Guard.ArgumentIsNotNull( encryptionViewLauncher, nameof( encryptionViewLauncher ) );
      Guard.ArgumentIsNotNull( passwordCrypt, nameof( passwordCrypt ) );

      _portableModeRequestsSubscription = portableModeRequestsSubscription;
      _portableVolumeUnlockAccess = portableVolumeUnlockAccess;
      _portableModeFacade = portableModeFacade;
      _encryptionViewLauncher = encryptionViewLauncher;
      _passwordCrypt = passwordCrypt;
    }


    /// <summary>
    /// Call once; a second call attaches every handler again, so each native request would open its
    /// window twice.
    /// </summary>
    public void Subscribe()
    {
      _portableModeRequestsSubscription.OnPortableModeRequestInitialPasswordEvent += ShowPortableModeInitialWindow;
      _portableModeRequestsSubscription.OnPortableModeRequestChangePasswordEvent += ShowPortableModeChangeWindow;
      _portableModeRequestsSubscription.OnPortableModeRequestUnlockEvent += ShowPortableModeUnlockWindow;
      _portableModeRequestsSubscription.OnPortableModeRequestUnlockRevokeEvent += ClosePortableModeUnlockWindow;
    }


    /// <summary>
    /// Returns true only for sOk; the failing code is logged but the caller sees only false, and
    /// the completion message is logged in both cases.
    /// </summary>
    public bool PortableModeInit(string deviceId, SecureString password)
    {
      Trace.TraceInformation( $"PortableModeInit for '{deviceId}' called" );
      // Only the encrypted form reaches the facade, never the SecureString itself.
      var encryptedPassword = _passwordCrypt.EncryptString( password );
      var result = _portableModeFacade.InitiatePortableMode( deviceId, encryptedPassword );
      if( result != ResultCode.sOk )
        Trace.TraceError( $"PortableModeInit for '{deviceId}' failed with result '{result}'" );
      Trace.TraceInformation( $"PortableModeInit for '{deviceId}' completed" );
      return result == ResultCode.sOk;
    }


    public PortableModeChangeResult PortableModeChange(string deviceId, SecureString oldPassword, SecureString newPassword)
    {
      Trace.TraceInformation( $"PortableModeChange for '{deviceId}' called" );
      var encryptedOldPassword = _passwordCrypt.EncryptString( oldPassword );
      var encryptedNewPassword = _passwordCrypt.EncryptString( newPassword );
      var result = _portableModeFacade.UpdatePassword( deviceId, encryptedOldPassword, encryptedNewPassword );
      if( result != ResultCode.sOk )
        Trace.TraceError( $"PortableModeChange for '{deviceId}' failed with result '{result}'" );

      // Starts as UnknownError so that any code other than sOk or the mismatch code ends there;
      // for example sOk gives Success and the mismatch code gives WrongOldPassword.
      var changeResult = PortableModeChangeResult.UnknownError;
      if( result == ResultCode.sOk )
        changeResult = PortableModeChangeResult.Success;
      else if( result == PortableModePasswordMismatch )
        changeResult = PortableModeChangeResult.WrongOldPassword;
      Trace.TraceInformation( $"PortableModeChange for '{deviceId}' completed with result {changeResult}" );
      return changeResult;
    }


    /// <summary>
    /// PortableModeController.Cancel calls this with its drive's instance path; a failing result is
    /// only logged as a warning and nothing is returned.
    /// </summary>
    public void PortableModeCloseObservation(string deviceId)
    {
      Trace.TraceInformation( $"PortableModeCloseObservation for '{deviceId}' called" );
      var result = _portableModeFacade.CloseDeviceObservers( deviceId );
      if( result != ResultCode.sOk )
        Trace.TraceWarning( $"PortableModeCloseObservation for '{deviceId}' failed with result '{result}'" );
    }


    /// <summary>
    /// Takes no password; the unlock access carries out the challenge-response exchange and the
    /// result is reduced to true for sOk.
    /// </summary>
    public bool UnlockByChallengeResponse(string deviceId)
    {
      Trace.TraceInformation( $"UnlockByChallengeResponse for '{deviceId}' called" );
      var result = _portableVolumeUnlockAccess.UnlockByChallengeResponse( deviceId );
      if( result != ResultCode.sOk )
        Trace.TraceError( $"UnlockByChallengeResponse for '{deviceId}' failed with result '{result}'" );
      return result == ResultCode.sOk;
    }


    /// <summary>
    /// Same pattern as PortableModeInit: the password is encrypted first, and any code other than
    /// sOk becomes false after logging.
    /// </summary>
    public bool UnlockByPassword(string deviceId, SecureString password)
    {
      Trace.TraceInformation( $"UnlockByPassword for '{deviceId}' called" );
      var encryptedPassword = _passwordCrypt.EncryptString( password );
      var result = _portableVolumeUnlockAccess.UnlockByPassword( deviceId, encryptedPassword );
      if( result != ResultCode.sOk )
        Trace.TraceError( $"UnlockByPassword for '{deviceId}' failed with result '{result}'" );
      return result == ResultCode.sOk;
    }


    /// <summary>
    /// Unlock-side counterpart of PortableModeCloseObservation, which calls Cancel on the unlock
    /// access rather than the facade.
    /// </summary>
    public void UnlockCloseObservation(string deviceId)
    {
      Trace.TraceInformation( $"UnlockCloseObservation for '{deviceId}' called" );
      var result = _portableVolumeUnlockAccess.Cancel( deviceId );
      if( result != ResultCode.sOk )
        Trace.TraceWarning( $"UnlockCloseObservation for '{deviceId}' failed with result '{result}'" );
    }


    private void ShowPortableModeInitialWindow(RemovableDriveInfo removableDriveInfo, PasswordComplexitySettings passwordComplexitySettings)
    {
      Trace.TraceInformation( $"OnPortableModeRequestInitialPasswordEvent raised. DeviceId='{removableDriveInfo.InstancePath}', FriendlyName='{removableDriveInfo.FriendlyName}'" );

      // The launcher call runs on a thread-pool task, so the subscription's event handler returns
      // without waiting for the window.
      Task.Factory.StartNew( () =>
      {
        _encryptionViewLauncher.ShowPortableModeInitialWindow( removableDriveInfo, passwordComplexitySettings );
      } );
    }


    private void ShowPortableModeChangeWindow(RemovableDriveInfo removableDriveInfo, PasswordChangeSettings passwordChangeSettings)
    {
      Trace.TraceInformation( $"OnPortableModeRequestChangePasswordEvent raised. DeviceId='{removableDriveInfo.InstancePath}', FriendlyName='{removableDriveInfo.FriendlyName}'" );

      Task.Factory.StartNew( () =>
      {
        _encryptionViewLauncher.ShowPortableModeChangeWindow( removableDriveInfo, passwordChangeSettings );
      } );
    }


    private void ShowPortableModeUnlockWindow(RemovableDriveInfo removableDriveInfo, AccessMode accessMode)
    {
      Trace.TraceInformation( $"OnPortableModeRequestUnlockEvent raised. DeviceId='{removableDriveInfo.InstancePath}', " +
                              $"FriendlyName='{removableDriveInfo.FriendlyName}', AccessMode='{accessMode}'" );

      Task.Factory.StartNew( () =>
      {
        // AccessMode is cast straight to PortableModeAccess, so the numeric values of the two
        // enums must stay aligned.
        _encryptionViewLauncher.ShowPortableModeUnlockWindow( removableDriveInfo, (PortableModeAccess)accessMode );
      } );
    }


    private void ClosePortableModeUnlockWindow(string deviceId)
    {
      Trace.TraceInformation( $"OnPortableModeRequestUnlockRevoke raised. DeviceId = '{deviceId}'" );

      // Unlike the show handlers, this runs synchronously on the thread that raised the revoke
      // event.
      _encryptionViewLauncher.ClosePortableModeUnlockWindow( deviceId );
    }


    #region dependencies

    private readonly PortableModeRequestsSubscription _portableModeRequestsSubscription;
    private readonly IPortableVolumeUnlockAccess _portableVolumeUnlockAccess;
    private readonly IPortableModeFacade _portableModeFacade;
    private readonly EncryptionViewLauncher _encryptionViewLauncher;
    private readonly IPasswordCrypt _passwordCrypt;

    #endregion
  }
}
