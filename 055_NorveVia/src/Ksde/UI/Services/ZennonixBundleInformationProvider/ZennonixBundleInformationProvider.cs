/*
 * Holds the current bundle information, rebuilt from three inputs: the licence type, the UCP
 * service's anonymous flag and the compatible product's bundled state. The constructor subscribes
 * to licence, connection-status and installation-state changes, then builds the first value under
 * the update lock. Each event handler queues, through PushTask, a rebuild followed by
 * ZennonixBundleInformationChanged. The first build raises no change event. Every rebuild takes
 * the same lock, so two rebuilds never write the property at once.
 */
using System;
using NorveVia.Ksde.UI.Services.CompatibleBaseProductController;
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Interfaces;
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using ConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider;

/// <summary>
/// Keeps ZennonixBundleInformation current by rebuilding it whenever the licence, the connection status
/// or the installation state of a compatible product changes.
/// </summary>
public sealed class ZennonixBundleInformationProvider : BaseLogic, IZennonixBundleInformationProvider
{
    /// <summary>
    /// Taken both in the constructor and in UpdateZennonixBundledInformation. C# locks are
    /// re-entrant, so the nested take during construction does not block.
    /// </summary>
    private readonly object _updateSync = new();
    private readonly LicenseStateService _licenseStateService;
    private readonly UcpService _ucpService;
    private readonly ZennonixBundleInformationFactory _zennonixBundleInformationFactory;
    private readonly CompatibleBaseProductControllerWrapper _compatibleBaseProductControllerWrapper;

    /// <summary>
    /// Set by the first rebuild inside the constructor, so it is not null once construction
    /// returns.
    /// </summary>
    public BaseZennonixBundleInformation ZennonixBundleInformation { get; private set; } = null!;

    /// <summary>
    /// The empty default delegate lets the handlers raise the event without a null check.
    /// </summary>
    public event EventHandler ZennonixBundleInformationChanged = delegate { };

    public ZennonixBundleInformationProvider(
        LicenseStateService licenseStateService,
        ZennonixBundleInformationFactory zennonixBundleInformationFactory,
        UcpService ucpService,
        CompatibleBaseProductControllerWrapper compatibleBaseProductControllerWrapper)
    {
        _licenseStateService = licenseStateService.EnsureArgumentIsNotNull();
        _zennonixBundleInformationFactory = zennonixBundleInformationFactory.EnsureArgumentIsNotNull();
        _ucpService = ucpService.EnsureArgumentIsNotNull();
        _compatibleBaseProductControllerWrapper = compatibleBaseProductControllerWrapper.EnsureArgumentIsNotNull();

        // Subscribing before the first build means a change during construction is not missed. A
        // rebuild it triggers needs this same lock, so it cannot interleave with the first one.
        lock (_updateSync)
        {
            SubscribeOnLicenseInfoChanged(licenseStateService);
            SubscribeOnStatusChanged(ucpService);
            SubscribeOnInstallationStateChanged(compatibleBaseProductControllerWrapper);
            UpdateZennonixBundledInformation();
        }
    }

    /// <summary>
    /// The second lambda lets the wrapper detach itself from the same event it was added to.
    /// </summary>
    private void SubscribeOnLicenseInfoChanged(LicenseStateService licenseStateService) =>
        licenseStateService.LicenseInfoChanged += WeakEventHandler.Wrap<Action<BaseLicenseType, BaseLicenseType>>(
            OnLicenseInfoChanged,
            handler => licenseStateService.LicenseInfoChanged -= handler);

    private void SubscribeOnStatusChanged(UcpService ucpService) =>
        ucpService.StatusChanged += WeakEventHandler.Wrap<DataEventHandler<ConnectionStatus>>(
            OnUcpStatusChanged,
            handler => ucpService.StatusChanged -= handler);

    private void SubscribeOnInstallationStateChanged(CompatibleBaseProductControllerWrapper compatibleBaseProductControllerWrapper) =>
        compatibleBaseProductControllerWrapper.InstallationStateChanged += WeakEventHandler.Wrap<EventHandler>(
            OnInstallationStateChanged,
            handler => compatibleBaseProductControllerWrapper.InstallationStateChanged -= handler);

    /// <summary>
    /// Both licence arguments are ignored; the rebuild reads the current licence type from the
    /// service instead.
    /// </summary>
    private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
    {
        // The rebuild and the notification run in one queued task, so subscribers read the updated
        // value when notified.
        PushTask(() =>
        {
            Tracer.TraceInformation("Received the LicenseInfoChanged event");

            UpdateZennonixBundledInformation();
            ZennonixBundleInformationChanged(this, EventArgs.Empty);
        });
    }

    private void OnUcpStatusChanged(object? _, DataEventArgs<ConnectionStatus> __)
    {
        // Same pattern as the licence handler: the connection status is read from the service, not
        // from the event.
        PushTask(() =>
        {
            Tracer.TraceInformation("Received the StatusChanged event");

            UpdateZennonixBundledInformation();
            ZennonixBundleInformationChanged(this, EventArgs.Empty);
        });
    }

    private void OnInstallationStateChanged(object _, EventArgs __)
    {
        // The installation state itself comes from the wrapper during the rebuild.
        PushTask(() =>
        {
            Tracer.TraceInformation("Received the InstallationStateChanged event");

            UpdateZennonixBundledInformation();
            ZennonixBundleInformationChanged(this, EventArgs.Empty);
        });
    }

    private void UpdateZennonixBundledInformation()
    {
        lock (_updateSync)
        {
            // All three inputs are read fresh on each rebuild, and the factory picks the model
            // type from them.
            ZennonixBundleInformation = _zennonixBundleInformationFactory.Create(
                _licenseStateService.LicenseType,
                _ucpService.IsAnonymousLicense,
                _compatibleBaseProductControllerWrapper.IsZennonixBundled());
        }
    }
}
