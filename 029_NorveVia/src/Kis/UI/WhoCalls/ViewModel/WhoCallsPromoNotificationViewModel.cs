/*
 * Drives a promo notification whose visibility follows the result of IsNeedWhoCallsPromo. On
 * activation it subscribes to promo-change events and re-reads visibility. It re-reads again on
 * each such event and after Hide disables the promo. Install opens the WhoCalls view with an empty
 * purchase scenario. A window-shown statistics event is sent each time IsVisible turns from false
 * to true.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Localization.Plurals;

namespace NorveVia.Kis.UI.WhoCalls.ViewModel
{
    [UiEventStatistics(Send = Send.AllChanges)]
    public sealed class WhoCallsPromoNotificationViewModel : BaseViewModel, IActivationAware
    {
        private readonly IWhoCallsPromo _whoCallsPromo;
        private readonly WhoCallsPromoChangedEventsSubscription _whoCallsPromoChangedEventsSubscription;
        private readonly IUiEventSender _uiEventSender;
        private readonly UiEventFactory _uiEventFactory;

        private bool _isVisible;

        public WhoCallsPromoNotificationViewModel(
            IWhoCallsPromo whoCallsPromo,
            WhoCallsPromoChangedEventsSubscription whoCallsPromoChangedEventsSubscription,
            ViewNavigator viewNavigator,
            IUiEventSender uiEventSender,
            UiEventFactory uiEventFactory)
        {
            // The navigator is checked but not stored; only the Install lambda captures it.
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _whoCallsPromo = Guard.EnsureArgumentIsNotNull(whoCallsPromo, nameof(whoCallsPromo));
            _whoCallsPromoChangedEventsSubscription =
                Guard.EnsureArgumentIsNotNull(whoCallsPromoChangedEventsSubscription, nameof(whoCallsPromoChangedEventsSubscription));

            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));

            Install = new DelegateCommand(() => viewNavigator.ShowWhoCalls(EmptyPurchaseScenario.Instance));
            Hide = new DelegateCommand(HideImpl);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                // This runs before SetProperty, so _isVisible still holds the old value. A shown
                // event goes out only on a false-to-true change, and repeated true assignments
                // send nothing.
                if (value && !_isVisible)
                {
                    SendShownEvent();
                }

                SetProperty(ref _isVisible, value);
            }
        }

        public ICommand Install { get; }

        public ICommand Hide { get; }

        /// <summary>
        /// The handler is attached before UpdateVisibility runs, so the notification reflects the
        /// current promo state as soon as it is activated.
        /// </summary>
        void IActivationAware.Activate()
        {
            _whoCallsPromoChangedEventsSubscription.OnWhoCallsPromoChangedEvent += OnWhoCallsPromoChanged;
            UpdateVisibility();
        }

        /// <summary>
        /// The handler is detached on deactivation, so a deactivated view model is not updated by
        /// promo-change events.
        /// </summary>
        void IActivationAware.Deactivate()
        {
            _whoCallsPromoChangedEventsSubscription.OnWhoCallsPromoChangedEvent -= OnWhoCallsPromoChanged;
        }

        private void HideImpl()
        {
            // The returned result is only traced; whether the notification stays visible is
            // decided by the UpdateVisibility call that follows.
            var result = _whoCallsPromo.DisableWhoCallsPromo();
            Tracer.TraceDebug($"KWC promo notification hiding result: {result}.");
            UpdateVisibility();
        }

        /// <summary>
        /// The sid and enabled arguments are ignored; every event triggers a full re-query.
        /// </summary>
        private void OnWhoCallsPromoChanged(string sid, bool enabled)
        {
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            var isNeedResult = _whoCallsPromo.IsNeedWhoCallsPromo();
            Tracer.TraceDebug($"Updating KWC promo notification visibility. Is need promo result: {isNeedResult}.");
            // Only an exact sOk makes the notification visible; any other result code hides it.
            IsVisible = isNeedResult == ResultCode.sOk;
        }

        private void SendShownEvent()
        {
            // The event is built with this view model as its source, tagged with the Show action,
            // the Common group and the WhoCalls feature.
            var uiEvent = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Show, EventGroup.Common, UiStatisticsFeature.WhoCalls);
            _uiEventSender.Send(uiEvent);
        }
    }
}
