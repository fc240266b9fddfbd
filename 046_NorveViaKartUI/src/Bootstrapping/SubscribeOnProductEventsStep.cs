/*
 * Connects each product alert event to the alert dispatcher and records the outcome in UI
 * statistics. For every alert type, the registered lambda calls AlertEventHandler with the
 * matching dispatcher method and a statistics callback. The dispatcher decides the result, the
 * statistics sender receives the alert along with that result, and the same result goes back to
 * the product event source. The step also resolves the registration events handler so that the
 * container builds it.
 */
using NorveVia.Kart.UI.Alerts;
using NorveVia.Kart.UI.Services.Registration;
using NorveVia.Kart.UI.Services.Statistics;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Bootstrapping;

public sealed class SubscribeOnProductEventsStep : SubscribeOnProductEventsStepBase
{
    private const uint ZeroDetectDanger = 0;
    /// <summary>
    /// These contravariant delegate shapes let the dispatcher's method groups and the statistics
    /// lambdas bind for every alert type.
    /// </summary>
    private delegate RequestResult DispatcherFunc<in T>(T s);

    private delegate void StatisticsFunc<in T>(T s, RequestResult res);

    protected override void Run(ProductEvents productEvents)
    {
        SubscribeToAlertEvents(productEvents);
        // The resolved instance is discarded; only its construction matters here.
        _ = Container.Resolve<RegistrationEventsHandler>();
    }

    private void SubscribeToAlertEvents(ProductEvents productEvents)
    {
        var alertDispatcher = Container.Resolve<IAlertDispatcher>();
        var uiStatistics = Container.Resolve<ProductUiStatisticsSender>();

        // Every registration below follows the same pattern, and only the dispatcher method and
        // the statistics type argument change.
        productEvents.SetKartSilentInstallationFailedAlertHandler(newVersionAlert =>
            AlertEventHandler(alertDispatcher.ProcessKartSilentInstallationFailedAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<InstallNewVersionAlert>(action, res),
            newVersionAlert));

        productEvents.SetKartNewVersionInstalledAlertHandler(newVerInstalledAlert =>
            AlertEventHandler(alertDispatcher.ProcessKartNewVersionInstalledAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<NewVersionInstalledAlert>(action, res),
            newVerInstalledAlert));

        productEvents.SetKartRateUsAlertHandler(rateUsAlert =>
            AlertEventHandler(alertDispatcher.ProcessKartRateUsAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<RateUsAlert>(action, res),
            rateUsAlert)
        );

        productEvents.SetKartUpdateInstalledAlertHandler(updateAlert =>
            AlertEventHandler(alertDispatcher.ProcessKartUpdateInstalledAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<UpdateInstalledAlert>(action, res),
            updateAlert));

        productEvents.SetKesTrialAlertHandler(kesTrialAlert =>
            AlertEventHandler(alertDispatcher.ProcessKesTrialAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<KesTrialAlert>(action, res),
            kesTrialAlert));

        productEvents.SetKesCloudAlertHandler(kesCloudAlert =>
            AlertEventHandler(alertDispatcher.ProcessKesCloudAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<KesCloudAlert>(action, res),
            kesCloudAlert));

        productEvents.SetExitProductAlertHandler(exitProductAlert =>
            AlertEventHandler(alertDispatcher.ProcessExitProductAlert,
            (action, res) => uiStatistics.ProcessCancelableRequest<ExitProductAlert>(action, res),
            exitProductAlert));
    }

    /// <summary>
    /// Runs the dispatcher first because the statistics callback needs its result. The value
    /// returned is exactly what the dispatcher produced, and the statistics step does not change
    /// it.
    /// </summary>
    private static RequestResult AlertEventHandler<T>(
        DispatcherFunc<T> dispatcherFunc,
        StatisticsFunc<T> statisticsFunc,
        T data)
    {
        RequestResult res = dispatcherFunc(data);
        statisticsFunc(data, res);

        return res;
    }
}
