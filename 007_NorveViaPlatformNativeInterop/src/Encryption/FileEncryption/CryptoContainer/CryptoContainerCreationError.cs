/*
 * Lists container creation and extraction failures as nine consecutive negative int values, each
 * one greater by one than the one before, running from LicenseViolation to
 * ContainerCreationDisabled; no member has the value zero.
 */
namespace NorveVia.Platform.NativeInterop.Encryption.FileEncryption.CryptoContainer;

public enum CryptoContainerCreationError
{
    LicenseViolation = -1357840383,
    SourceAccessDenied = -1357840382,
    DestinationOutOfSpace = -1357840381,
    DestinationAccessDenied = -1357840380,
    ContainerCreationCancelled = -1357840379,
    ContainerWrongPassword = -1357840378,
    ContainerExtractionCancelled = -1357840377,
    ContainerExtractionRevertFailed = -1357840376,
    ContainerCreationDisabled = -1357840375
}
