/*
 * Exports and imports product settings through a password-protected file, and resets all settings,
 * by delegating each call to an ISettingsController. The caller's SecureString password is first
 * turned into bytes by IPasswordCrypt.EncryptBinary, and only those bytes go to the controller.
 * Every operation returns the controller's ResultCode unchanged and traces a warning when it is
 * not sOk.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Security;

namespace NorveVia.UI.Platform.Services.Settings;

/// <summary>
/// Password-based ISettingsControlFacade whose tracer is created under the name
/// "SettingsControlFacade".
/// </summary>
public sealed class EncryptedSettingsControlFacade : BaseLogic, ISettingsControlFacade
{
    /// <summary>
    /// Performs the actual export, import and reset; this class only validates arguments, converts
    /// the password and traces.
    /// </summary>
    private readonly ISettingsController _settingsController;
    /// <summary>
    /// Turns the SecureString password into the byte form that the controller's Export and Import
    /// take.
    /// </summary>
    private readonly IPasswordCrypt _passwordCrypt;

    public EncryptedSettingsControlFacade( ISettingsController settingsController, IPasswordCrypt passwordCrypt ) : base( "SettingsControlFacade" )
    {
        _settingsController = Guard.EnsureArgumentIsNotNull( settingsController );
        _passwordCrypt = Guard.EnsureArgumentIsNotNull( passwordCrypt );
    }

    public ResultCode ExportSettingsToFile( string filePath, SecureString password = null )
    {
        Guard.ArgumentIsNotNullOrEmpty( filePath );
        // The password must not be null here, even though the parameter defaults to null.
        Guard.ArgumentIsNotNull( password );

        Tracer.TraceInformation( $"Exporting encrypted product settings to file: {filePath}." );

        // The SecureString itself never reaches the controller; only the bytes from EncryptBinary
        // do.
        byte[] password2 = _passwordCrypt.EncryptBinary( password );
        ResultCode resultCode = _settingsController.Export( filePath, password2 );

        // Failures are traced but not thrown, so callers must check the returned code.
        if ( resultCode != ResultCode.sOk )
        {
            Tracer.TraceMethodWarning( $"failed with code: {resultCode}" );
        }

        return resultCode;
    }

    public ResultCode ImportSettingsFromFile( string filePath, SecureString password = null )
    {
        Guard.ArgumentIsNotNullOrEmpty( filePath );
        Guard.ArgumentIsNotNull( password );

        Tracer.TraceInformation( $"Importing product settings from file: {filePath}." );

        byte[] password2 = _passwordCrypt.EncryptBinary( password );
        // Import gets its password bytes from the same EncryptBinary conversion as export.
        ResultCode resultCode = _settingsController.Import( filePath, password2 );

        if ( resultCode != ResultCode.sOk )
        {
            Tracer.TraceMethodWarning( $"failed with code: {resultCode}" );
        }

        return resultCode;
    }

    public ResultCode ResetAllSettings()
    {
        Tracer.TraceMethodCall( "ResetAllSettings" );

        // Reset takes no arguments, so nothing is checked before delegating.
        ResultCode resultCode = _settingsController.ResetAllSettings();

        if ( resultCode != ResultCode.sOk )
        {
            Tracer.TraceMethodWarning( $"failed with code: {resultCode}" );
        }

        return resultCode;
    }
}
