namespace NorveVia.Ksde.UI.Alerts
{
    using NorveVia.Ksde.UI.Log;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Builds the window and view for an alert. The container, type selector and UI event
    /// controller are required and may not be null.
    /// </summary>
    public sealed class AlertWindowProvider
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Alert);
        private readonly AlertTypeSelector _alertTypeSelector;
        private readonly IUnityContainer _container;
        private readonly IUiEventController _uiEventController;

        public AlertWindowProvider(
            IUnityContainer container,
            AlertTypeSelector alertTypeSelector,
            IUiEventController uiEventController)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(alertTypeSelector);
            Guard.ArgumentIsNotNull(uiEventController);

            _container = container;
            _alertTypeSelector = alertTypeSelector;
            _uiEventController = uiEventController;
        }
    }
}
