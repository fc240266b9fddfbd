/*
 * Backs a notification with two commands: one navigates to the anti-theft settings through the
 * view navigator, and the other asks the optional promo controller to disable the promo. When the
 * controller service is absent, Close only writes a trace and does not fail. The native result
 * code is traced but not acted on.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    [UiEventStatistics]
    public sealed class AntiTheftPromoNotificationViewModel : InteractionObject
    {
        public AntiTheftPromoNotificationViewModel(ViewNavigator viewNavigator,
                                                   OptionalService<IAntiTheftPromoController> promoController)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            // Only the optional wrapper has to be non-null here; whether a service stands behind
            // it is checked each time Close runs.
            _promoController = Guard.EnsureArgumentIsNotNull(promoController);

            // The navigator method is bound directly as the action, so it is dereferenced here;
            // the guard above has to run first.
            ShowAntiTheftSettings = new DelegateCommand(viewNavigator.ShowAntiTheftSettings);
            // Close only runs DisablePromo; nothing in this class hides the notification itself.
            Close = new DelegateCommand(DisablePromo);
        }

        public ICommand ShowAntiTheftSettings { get; }

        public ICommand Close { get; }

        private void DisablePromo()
        {
            // With no service, the native call is skipped and only the trace below is written.
            if (_promoController.IsAvailable)
            {
                // The result code is only logged, so a failing code changes nothing visible in the
                // UI.
                var result = _promoController.ServiceInstance.DisableAntiTheftPromo();
                Tracer.TraceInformation($"Anti-Theft promo disabled with result code {result}.");
            }
            else
                Tracer.TraceInformation("Can't disable Anti-Theft promo - service is not available.");
        }

        #region Fields
        private readonly OptionalService<IAntiTheftPromoController> _promoController;
        #endregion
    }
}
