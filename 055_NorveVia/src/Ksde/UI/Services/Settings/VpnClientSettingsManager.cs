/*
 * Binds the settings cache of its base to VpnClientSettings of the service named by ServiceName.
 * The constructor's argument checks repeat those the base constructor has already run, so a null
 * argument fails in the base first.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Settings;

public sealed class VpnClientSettingsManager
    : EkaServiceManagerSettingsBase<VpnClientSettings>
{
    private const string ServiceName = "bl.VpnClientLogic";

    public VpnClientSettingsManager(
        IServiceManager serviceManager,
        IServiceSettingsEventsSubscription serviceSettingsEventsSubscription)
        : base(serviceManager,
            serviceSettingsEventsSubscription,
            ServiceName)
    {
        Guard.ArgumentIsNotNull(serviceManager);
        Guard.ArgumentIsNotNull(serviceSettingsEventsSubscription);
    }
}
