/*
 * Binds the settings cache of its base to NotificationSettings of the service named by
 * ServiceName, passing the primary-constructor arguments straight through.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;

namespace NorveVia.Ksde.UI.Services.Settings;

public sealed class NotificationSettingsManager(IServiceManager serviceManager,
        IServiceSettingsEventsSubscription serviceSettingsEventsSubscription)
    : EkaServiceManagerSettingsBase<NotificationSettings>(serviceManager,
        serviceSettingsEventsSubscription,
        ServiceName)
{
    private const string ServiceName = "bl.NotificationSettingsService";
}
