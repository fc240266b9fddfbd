/*
 * Reports whether file-level and full-disk encryption can be used by combining a product feature
 * flag with the live status of the matching protection component. The feature object is looked up
 * once in the constructor, while component status is queried again on every property read, so
 * results can differ between calls. FLE also fails when its component reports Malfunction, and it
 * logs a warning each time that happens.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Encryption;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;

namespace NorveVia.Kes.UI.Services.Encryption;

public class EncryptionAvailabilityChecker : IEncryptionAvailabilityChecker
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(Encryption));
    private readonly IProductFeature _dataEncryptionFeature;
    private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;

    public EncryptionAvailabilityChecker(
        IProductFeaturesProvider featuresProvider,
        ProtectionComponentInfoProvider protectionComponentInfoProvider)
    {
        Guard.ArgumentIsNotNull(featuresProvider, nameof(featuresProvider));
        Guard.ArgumentIsNotNull(protectionComponentInfoProvider, nameof(protectionComponentInfoProvider));

        _dataEncryptionFeature = featuresProvider.GetFeatureById(FeatureId.KesDataEncryption);
        _protectionComponentInfoProvider = protectionComponentInfoProvider;
    }

    /// <summary>
    /// Short-circuits: when FLE is available the FDE component is not queried at all. Example:
    /// feature available, FLE component in Malfunction and FDE component available gives false ||
    /// true, so true.
    /// </summary>
    public bool IsAnyEncryptionAvailable => IsFleAvailable || IsFdeAvailable;

    public bool IsFleAvailable =>
        _dataEncryptionFeature.IsAvailable && IsComponentAvailableAndNotMalfunctioned(ProtectionComponentType.FileEncryption);

    /// <summary>
    /// FDE checks only the full disk encryption component's availability, without the malfunction
    /// check used for FLE.
    /// </summary>
    public bool IsFdeAvailable =>
        _dataEncryptionFeature.IsAvailable && _protectionComponentInfoProvider.IsAvailable(
            ProtectionComponentType.FullDiskEncryption);

    private bool IsComponentAvailableAndNotMalfunctioned(ProtectionComponentType protectionComponentType)
    {
        var status = _protectionComponentInfoProvider.GetComponentStatus(protectionComponentType);
        // Malfunction is tested before StatusToIsAvailable, so it yields false with a warning
        // whatever that mapping would return for it.
        if (status.Status == ComponentStatusProvider.Status.Malfunction)
        {
            Tracer.TraceWarning($"{protectionComponentType} is malfunctioned");
            return false;
        }

        return status.StatusToIsAvailable();
    }
}
