/*
 * Shows dashboard notifications one at a time. Each confirmation is pulled from the notifications
 * controller and routed to the first registered handler that can process it. Activation rebuilds
 * fresh interaction requests and handlers, subscribes to new-notification and WhatsNew events, may
 * queue WhatsNew, then tries to show the next notification. When the shown confirmation is
 * decided, the next one is pulled, and one the handler declines is skipped at once. Deactivation
 * unsubscribes, settles a pending segment-switch or WhatsNew confirmation on the UI thread and
 * forgets the current one. The revocation subscription is made once in the constructor and is not
 * removed on deactivation.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.MainWindow.Confirmations;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Ksde.UI.WhatsNew.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public sealed class NotificationsViewModel : BaseViewModel, IActivationAware
{
    /// <summary>
    /// Rebuilt on every activation; order matters because ShowConfirmation picks the first handler
    /// whose CanProcess accepts a confirmation.
    /// </summary>
    private readonly List<IConfirmationHandler> _handlers = [];
    /// <summary>
    /// Stops ShowNotifications after deactivation, so a Decided callback firing late does not pull
    /// another notification.
    /// </summary>
    private bool _isDeactivated;
    /// <summary>
    /// The confirmation on screen; while it is undecided, no other notification is shown.
    /// </summary>
    private ConfirmationObject _currentConfirmation;

    private readonly DashboardNotificationsController _notificationsService;
    private readonly ConfirmationHandlerFactory _confirmationHandlerFactory;
    private readonly WhatsNewNavigationControllersManager _whatsNewNavigationControllersManager;
    private readonly WhatsNewNavigationController _whatsNewNavigationController;

    public NotificationsViewModel(
        DashboardNotificationsController notificationsService,
        ConfirmationHandlerFactory confirmationHandlerFactory,
        WhatsNewNavigationControllersManager whatsNewNavigationControllersManager) :
        base(TraceComponents.MainWindow)
    {
        Guard.ArgumentIsNotNull(notificationsService, nameof(notificationsService));
        Guard.ArgumentIsNotNull(confirmationHandlerFactory, nameof(confirmationHandlerFactory));
        Guard.ArgumentIsNotNull(whatsNewNavigationControllersManager, nameof(whatsNewNavigationControllersManager));
        _notificationsService = notificationsService;
        _confirmationHandlerFactory = confirmationHandlerFactory;
        _whatsNewNavigationControllersManager = whatsNewNavigationControllersManager;
        // This controller is kept for the object's lifetime and passed to the WhatsNew handler
        // created on each activation.
        _whatsNewNavigationController = whatsNewNavigationControllersManager.GetOrCreateController(this, true);
        // Subscribed here rather than in Activate, so revocations reach this handler whether or
        // not the view model is active.
        _notificationsService.NotificationRevoked += OnNotificationRevoked;
    }

    /// <summary>
    /// Setters are private because Activate replaces each request with a new instance and raises
    /// change notification, so bindings attach to the new one.
    /// </summary>
    public InteractionRequest<WhatsNewConfirmation> WhatsNewRequest { get; private set; }

    public InteractionRequest<VpnUnavailableConfirmation> VpnUnavailableConfirmation { get; private set; }

    public InteractionRequest<SwitchedKsnSegmentConfirmation> SwitchedKsnSegmentRequest { get; private set; }

    public InteractionRequest<VpnInfraProblemsConfirmation> VpnInfraProblemsConfirmation { get; private set; }

    public InteractionRequest<VpnDisconnectedConfirmation> VpnDisconnectedConfirmation { get; private set; }

    public InteractionRequest<ActivationCompleteRequestViewModel> ActivationFailedInteractionRequest { get; private set; }

    public InteractionRequest<KillSwitchUnsecuredConnectionWarningConfirmation>
        KillSwitchUnsecuredConnectionWarningConfirmationRequest { get; private set; }

    public void Activate()
    {
        Tracer.TraceInformation("Activate notifications viewmodel");

        _isDeactivated = false;
        // Runs before the subscriptions, so any notification shown afterwards goes to the new
        // requests and handlers.
        ResetInteractionRequestsAndHandlers();

        _whatsNewNavigationController.Show += OnShowWhatsNew;
        // WhatsNew is queued through the controller like other notifications instead of being
        // shown directly.
        if (_whatsNewNavigationControllersManager.IsWhatsNewAllowed && _whatsNewNavigationController.ShouldAutoShowWhatsNew)
        {
            Tracer.TraceInformation("Auto show WhatsNew");
            _notificationsService.AddWhatsNew(_whatsNewNavigationController);
        }

        _notificationsService.NotificationReceived += OnNewNotification;

        // Picks up notifications that were queued while inactive.
        ShowNotifications();
    }

    public void Deactivate()
    {
        Tracer.TraceInformation("Deactivate notifications viewmodel");
        _isDeactivated = true;
        _whatsNewNavigationController.Show -= OnShowWhatsNew;
        _notificationsService.NotificationReceived -= OnNewNotification;

        // Only these two confirmation types get cleanup here; any other pending confirmation is
        // simply dropped.
        if (_currentConfirmation is SwitchedKsnSegmentConfirmation switchedKsnSegmentConfirmation)
        {
            Executers.InUiSync(() => _notificationsService.PostponeNotificationIfNeeded(switchedKsnSegmentConfirmation));
        }
        else if (_currentConfirmation is WhatsNewConfirmation whatsNewConfirmation)
        {
            // _currentConfirmation содержит ссылку на _whatsNewNavigationController.
            // При деактивации вьюмоделей, ссылка на старый (неактивный) _whatsNewNavigationController должна быть удалена,
            // Для этого необходимо отправить _whatsNewNavigationController.InformNavigated
            Executers.InUiSync(() => whatsNewConfirmation.Handle());
        }

        // Clearing it lets the next activation show a notification without waiting on a decision
        // from the previous one.
        _currentConfirmation = null;
    }

    private void ResetInteractionRequestsAndHandlers()
    {
        // Handlers from the previous activation are discarded together with the requests they were
        // bound to.
        _handlers.Clear();

        WhatsNewRequest = new InteractionRequest<WhatsNewConfirmation>();
        RaisePropertyChanged(nameof(WhatsNewRequest));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateWhatsNewHandler(WhatsNewRequest, _whatsNewNavigationController));

        VpnUnavailableConfirmation = new InteractionRequest<VpnUnavailableConfirmation>();
        RaisePropertyChanged(nameof(VpnUnavailableConfirmation));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<VpnUnavailableConfirmation>(VpnUnavailableConfirmation));

        SwitchedKsnSegmentRequest = new InteractionRequest<SwitchedKsnSegmentConfirmation>();
        RaisePropertyChanged(nameof(SwitchedKsnSegmentRequest));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<SwitchedKsnSegmentConfirmation>(SwitchedKsnSegmentRequest));

        VpnInfraProblemsConfirmation = new InteractionRequest<VpnInfraProblemsConfirmation>();
        RaisePropertyChanged(nameof(VpnInfraProblemsConfirmation));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<VpnInfraProblemsConfirmation>(VpnInfraProblemsConfirmation));

        VpnDisconnectedConfirmation = new InteractionRequest<VpnDisconnectedConfirmation>();
        RaisePropertyChanged(nameof(VpnDisconnectedConfirmation));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<VpnDisconnectedConfirmation>(VpnDisconnectedConfirmation));

        ActivationFailedInteractionRequest = new InteractionRequest<ActivationCompleteRequestViewModel>();
        RaisePropertyChanged(nameof(ActivationFailedInteractionRequest));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<ActivationCompleteRequestViewModel>(
            ActivationFailedInteractionRequest));

        KillSwitchUnsecuredConnectionWarningConfirmationRequest = new InteractionRequest<KillSwitchUnsecuredConnectionWarningConfirmation>();
        RaisePropertyChanged(nameof(KillSwitchUnsecuredConnectionWarningConfirmationRequest));
        AddConfirmationHandler(_confirmationHandlerFactory.CreateHandler<KillSwitchUnsecuredConnectionWarningConfirmation>(
            KillSwitchUnsecuredConnectionWarningConfirmationRequest));
    }

    /// <summary>
    /// The generic parameter only constrains the argument; handlers are stored through the common
    /// interface.
    /// </summary>
    private void AddConfirmationHandler<TConfirmation>(ConfirmationHandler<TConfirmation> handler)
        where TConfirmation : ConfirmationObject
    {
        _handlers.Add(handler);
    }

    private void OnNotificationRevoked(System.Type notificationType)
    {
        Tracer.TraceInformation($"OnNotificationRevoked confirmation of type {notificationType.Name}");

        // Runs inline when already on the UI thread and is queued otherwise, so
        // _currentConfirmation is checked on the UI thread.
        Executers.InUiSyncOrAsync(() =>
        {
            // Compares exact runtime types, so a confirmation of a derived type does not match a
            // revoked base type.
            if (_currentConfirmation is not null && _currentConfirmation.GetType() == notificationType)
            {
                Tracer.TraceInformation($"_currentConfirmation of type {_currentConfirmation.GetType().Name} expected notificationType {notificationType.Name}");

                // A confirmation that is already decided needs nothing further; only an undecided
                // one is handled.
                if (!_currentConfirmation.IsDecided)
                {
                    Tracer.TraceInformation("_currentConfirmation not IsDecided");
                    _currentConfirmation.Handle();
                }
            }
        });
    }

    private void OnNewNotification()
    {
        Tracer.TraceInformation("NotificationsViewModel - OnNewNotification");
        ShowNotifications();
    }

    private void ShowNotifications()
    {
        // Returns early when inactive, when the current confirmation still awaits a decision, or
        // when the controller has nothing queued. A decided current confirmation does not block,
        // so the next one can replace it.
        if (_isDeactivated || (_currentConfirmation != null && !_currentConfirmation.IsDecided)
            || !_notificationsService.TryGetNotificationToShow(out var confirmation))
        {
            return;
        }

        // Subscribed before showing, so a decision made during ShowConfirmation is still caught.
        confirmation.Decided += OnCurrentConfirmationDecided;
        ShowConfirmation(confirmation);

        // The local function captures this confirmation and unsubscribes itself, so each
        // confirmation triggers at most one follow-up pull.
        void OnCurrentConfirmationDecided()
        {
            confirmation.Decided -= OnCurrentConfirmationDecided;
            Tracer.TraceInformation("Show next notification");
            ShowNotifications();
        }
    }

    private void ShowConfirmation(ConfirmationObject confirmation)
    {
        Tracer.TraceInformation($"Show confirmation of type {confirmation.GetType().Name}");

        // The first match wins, following the registration order in
        // ResetInteractionRequestsAndHandlers.
        var handler = _handlers.FirstOrDefault(h => h.CanProcess(confirmation));
        // Every confirmation type the controller returns needs a registered handler, or this guard
        // fails.
        Guard.IsNotNull(handler, $"No handlers for notification of type {confirmation.GetType().Name}");

        // Only an accepted confirmation becomes current and holds back further notifications until
        // decided.
        if (handler.Process(confirmation))
        {
            _currentConfirmation = confirmation;
        }
        // Если хэндлер не был обработан при получении, в следующий раз при срабатывании ShowNotifications
        // необходимо продолжить отображение следующего уведомления в очереди.
        else
        {
           // The recursion goes one level deeper for each consecutive declined confirmation.
           ShowNotifications();
        }
    }

    private void OnShowWhatsNew()
    {
        Tracer.TraceInformation("Show WhatsNew by event");
        // Adds WhatsNew to the controller's queue rather than showing it directly.
        _notificationsService.AddWhatsNew(_whatsNewNavigationController);
    }
}
