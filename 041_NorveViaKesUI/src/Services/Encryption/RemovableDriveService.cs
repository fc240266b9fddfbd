/*
 * Shows the removable drive progress view when encryption or decryption of a removable drive
 * starts. Subscribe must be called to attach the two event handlers, and until then no view
 * appears. Both handlers log the drive's encryption type, friendly name and instance path. Each
 * then passes its own operation to the view launcher.
 */
namespace NorveVia.Kes.UI.Services.Encryption;

using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

public sealed class RemovableDriveService
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("EncryptionRemovableDrive");

    private readonly RemovableDriveEncryptionEventsSubscription _removableDriveEncryptionEventsSubscription;
    private readonly EncryptionViewLauncher _encryptionViewLauncher;

    public RemovableDriveService(
        RemovableDriveEncryptionEventsSubscription removableDriveEncryptionEventsSubscription,
        EncryptionViewLauncher encryptionViewLauncher)
    {
        Guard.ArgumentIsNotNull(removableDriveEncryptionEventsSubscription,
            nameof(removableDriveEncryptionEventsSubscription));
        Guard.ArgumentIsNotNull(encryptionViewLauncher, nameof(encryptionViewLauncher));

        _removableDriveEncryptionEventsSubscription = removableDriveEncryptionEventsSubscription;
        _encryptionViewLauncher = encryptionViewLauncher;
    }

    /// <summary>
    /// Each call adds another pair of handlers to the events, so calling it twice would open two
    /// progress views for every start event.
    /// </summary>
    public void Subscribe()
    {
        Trace.TraceInformation("RemovableDriveService Subscribe");
        _removableDriveEncryptionEventsSubscription.OnStartingRemovableDriveEncryptionEvent += OnStartingRemovableDriveEncryption;
        _removableDriveEncryptionEventsSubscription.OnStartingRemovableDriveDecryptionEvent += OnStartingRemovableDriveDecryption;
    }

    private void OnStartingRemovableDriveDecryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
    {
        Trace.TraceInformation($"OnStartingRemovableDriveDecryption {encryptionType}, Name: {removableDriveInfo.FriendlyName}, Id: {removableDriveInfo.InstancePath}");

        // Called directly on whatever thread raised the event, unlike the request handlers, which
        // marshal through Executers.InUiAsync. The only difference from the encryption handler is
        // the Decrypt operation.
        _encryptionViewLauncher.ShowRemovableDriveProgress(
            encryptionType,
            Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.DriveConversionOperation.Decrypt,
            removableDriveInfo);
    }

    private void OnStartingRemovableDriveEncryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
    {
        Trace.TraceInformation($"OnStartingRemovableDriveEncryption {encryptionType}, Name: {removableDriveInfo.FriendlyName}, Id: {removableDriveInfo.InstancePath}");

        _encryptionViewLauncher.ShowRemovableDriveProgress(
            encryptionType,
            Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.DriveConversionOperation.Encrypt,
            removableDriveInfo);
    }
}
