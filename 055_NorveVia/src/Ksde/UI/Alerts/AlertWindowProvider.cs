namespace NorveVia.Ksde.UI.Alerts
{
    using System.Windows.Controls;
    using NorveVia.Ksde.UI.Alerts.View;
    using NorveVia.Ksde.UI.Log;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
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

        /// <summary>
        /// Resolves the view that the selector names for the request (its view model gets this alert's
        /// context) and the alert window that hosts it.
        /// </summary>
        public AlertWindow GetAlertWindow(AlertContext alertContext, out UserControl alertView)
        {
            Guard.ArgumentIsNotNull(alertContext);

            var viewType = _alertTypeSelector.SelectView(alertContext);
            Tracer.TraceInformation($"Alert (type {alertContext.Struct.GetType().FullName}) is shown by {viewType.Name}");

            alertView = (UserControl)_container.Resolve(viewType, new DependencyOverride(typeof(AlertContext), alertContext));

            var alertWindow = _container.Resolve<AlertWindow>(
                new ParameterOverrides { { "alertView", alertView }, { "alertContext", alertContext } });

            // Topmost is set in code, as the platform's alert windows do, so that the window can be activated.
            alertWindow.Topmost = true;
            _uiEventController.BindToWindow(alertWindow);
            return alertWindow;
        }
    }
}
