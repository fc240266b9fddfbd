/*
 * Builds alert windows of type TWindow through the container, passing the alert view and alert
 * context as named constructor arguments. Each window is then made topmost and bound to the UI
 * event controller before it is returned. Both dependencies come in through the constructor, are
 * checked for null and are shared by every call.
 */
using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Platform.Services.Alerts.Container
{
    public sealed class AlertWindowFactory<TWindow>
        where TWindow : Window
    {
        public AlertWindowFactory([NotNull] IUnityContainer container, [NotNull] IUiEventController uiEventController)
        {
            Guard.ArgumentIsNotNull(uiEventController);
            Guard.ArgumentIsNotNull(container);
            
            _container = container;
            _uiEventController = uiEventController;
        }

        public TWindow GetAlertWindow([NotNull] UserControl alertView, [NotNull] IAlertContext alertContext)
        {
            // The names "alertView" and "alertContext" must match the TWindow constructor's
            // parameter names. If either side is renamed, the override no longer applies to that
            // parameter.
            var parameters = new ResolverOverride[]
            {
                new ParameterOverrides() { { "alertView" , alertView}, {"alertContext", alertContext } }
            };

            var alertWindow = _container.Resolve<TWindow>(parameters);

            // 'Topmost' should be set explicitly (cannot be set in XAML), otherwise window activation cannot be achieved 
            // https://msdn.microsoft.com/en-us/library/ms751439(v=vs.110).aspx#Activation_Limitations
            // https://msdn.microsoft.com/en-us/library/ms597505(v=vs.110).aspx#X_and_Y_properties_use_WPF_properties
            alertWindow.Topmost = true; 
            // The window is bound after Topmost is set and is returned without being shown, so
            // showing it is left to the caller.
            _uiEventController.BindToWindow(alertWindow);
            return alertWindow;
        }
        
        private readonly IUnityContainer _container;
        private readonly IUiEventController _uiEventController;
    }
}
