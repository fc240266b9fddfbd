using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Settings.ViewModel;

namespace NorveVia.Kis.UI.Services.Encryption
{
    /// <summary>
    /// IsAnyEncryptionAvailable should agree with IsFleAvailable || IsFdeAvailable.
    /// </summary>
    public interface IEncryptionAvailabilityChecker
    {
        /// <summary>
        /// Gets a value determining whether any encryption (file-level or full-disk) is available or not.
        /// </summary>
        bool IsAnyEncryptionAvailable { get; }

        /// <summary>
        /// Gets a value determining whether file-level encryption is available or not.
        /// </summary>
        bool IsFleAvailable { get; }

        /// <summary>
        /// Gets a value determining whether full-disk encryption is available or not.
        /// </summary>
        bool IsFdeAvailable { get; }
    }
}
