/*
 * Reports whether the application control component is available. It asks the protection component
 * info provider for that component's status and turns the status into a bool with
 * StatusToIsAvailable.
 */
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public sealed class HipsAvailabilityChecker
{
    private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;

    public HipsAvailabilityChecker(ProtectionComponentInfoProvider protectionComponentInfoProvider)
    {
        Guard.ArgumentIsNotNull(protectionComponentInfoProvider);

        _protectionComponentInfoProvider = protectionComponentInfoProvider;
    }

    /// <summary>
    /// Re-queried on every read; the result is not cached.
    /// </summary>
    public bool IsHipsAvailable => _protectionComponentInfoProvider.GetComponentStatus(ProtectionComponentType.ApplicationControl).StatusToIsAvailable();
}
