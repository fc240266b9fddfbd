/*
 * Exports, imports and resets product settings through an ISettingsController without a password.
 * Any SecureString given to export or import is ignored, and an empty byte array is passed in its
 * place. Results come back from the controller unchanged and without a failure trace.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Security;

namespace NorveVia.UI.Platform.Services.Settings;

public sealed class SettingsControlFacade : BaseLogic, ISettingsControlFacade
{
    private readonly ISettingsController _settingsController;

    public SettingsControlFacade( ISettingsController settingsController ) : base( "SettingsControlFacade" )
    {
        _settingsController = Guard.EnsureArgumentIsNotNull( settingsController );
    }

    public ResultCode ExportSettingsToFile( string filePath, SecureString password = null )
    {
        // Only filePath is checked, since password is never used.
        Guard.ArgumentIsNotNullOrEmpty( filePath, "filePath must not be null or empty", nameof( filePath ) );

        Tracer.TraceInformation( $"Exporting product settings to file: {filePath}." );

        // Array.Empty gives a shared zero-length array rather than null for the password bytes.
        return _settingsController.Export( filePath, Array.Empty<byte>() );
    }

    public ResultCode ImportSettingsFromFile( string filePath, SecureString password = null )
    {
        Guard.ArgumentIsNotNullOrEmpty( filePath, "filePath must not be null or empty", nameof( filePath ) );

        Tracer.TraceInformation( $"Importing product settings from file: {filePath}." );

        return _settingsController.Import( filePath, Array.Empty<byte>() );
    }

    public ResultCode ResetAllSettings()
    {
        // Traced as information only, and a failing result gets no warning.
        Tracer.TraceInformation( "ResetAllSettings" );

        return _settingsController.ResetAllSettings();
    }
}
