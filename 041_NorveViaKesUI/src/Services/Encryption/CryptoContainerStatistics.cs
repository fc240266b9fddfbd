/*
 * Holds one progress snapshot of a container creation as plain settable properties. The values are
 * copied from the native statistics structure with unit conversions and casts. The parameterless
 * form gives an empty snapshot with zero counts and default status.
 */
using System;
using NorveVia.Platform.NativeInterop.Encryption.FileEncryption.CryptoContainer;
using NorveVia.Platform.NativeInterop.Eka.FileEncryption;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class CryptoContainerStatistics
    {
        /// <summary>
        /// The controller uses this as its initial value before any poll, so GetCurrentStatistics
        /// does not return null.
        /// </summary>
        public CryptoContainerStatistics()
        {
        }

        public CryptoContainerStatistics(CryptoArchiveStatistics statistics)
        {
            CryptoContainerName = statistics.ContainerPath;
            FilesEncrypted = (int)statistics.NumFilesEncrypted;
            FilesTotal = (int)statistics.WholeNumOfFiles;
            // The native durations are read as milliseconds, so a value of 1500 becomes 1.5
            // seconds.
            Duration = TimeSpan.FromMilliseconds(statistics.Duration);
            EstimatedTime = TimeSpan.FromMilliseconds(statistics.EstimatedTime);
            CurrentlyEncryptingFileName = statistics.CurrentlyEncryptingFileName;
            // Turns the percentage into a fraction, so a native value of 45 becomes 0.45.
            CompletionPercent = statistics.CompletionPersent / 100.0;
            EncryptionStatus = (CryptoContainerStatus)statistics.EncryptionStatus;
            EncryptionError = (CryptoContainerCreationError)statistics.LastError;
        }

        public string CryptoContainerName { get; set; }

        public int FilesEncrypted { get; set; }

        public int FilesTotal { get; set; }

        public TimeSpan Duration { get; set; }

        public TimeSpan EstimatedTime { get; set; }

        public string CurrentlyEncryptingFileName { get; set; }

        public double CompletionPercent { get; set; }

        public CryptoContainerStatus EncryptionStatus { get; set; }

        public CryptoContainerCreationError EncryptionError { get; set; }
    }
}
