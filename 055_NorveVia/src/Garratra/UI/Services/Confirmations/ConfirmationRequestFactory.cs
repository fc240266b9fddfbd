/*
 * Builds the confirmation and notification objects that other services queue and show. Each Create
 * method either resolves its type from the Unity container or calls a factory delegate supplied to
 * the constructor, passing the caller's data through unchanged. The constructor checks each
 * dependency with Guard.EnsureIsNotNull before storing it, and the later Create calls invoke the
 * stored fields directly. The only state kept between calls is these injected dependencies, all
 * assigned once in the constructor.
 */
using System;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Feedback.ViewModel;
using NorveVia.Ksde.UI.MainWindow.Confirmations;
using NorveVia.Ksde.UI.MainWindow.Confirmations.ProductExit;
using NorveVia.Ksde.UI.MainWindow.Service;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Ksde.UI.WhatsNew.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Ksde.UI.Services.Confirmations
{
/// <summary>
/// Holds no mutable state, since every field is readonly and set only in the constructor.
/// </summary>
public sealed class ConfirmationRequestFactory
{
    public SwitchedKsnSegmentConfirmation CreateSwitchedKsnSegmentConfirmation(SwitchedKSNSegmentData ksnSegment)
    {
        return _createSwitchedKsnSegmentConfirmation(ksnSegment);
    }

    public KillSwitchUnsecuredConnectionWarningConfirmation CreateKillSwitchUnsecuredConnectionWarningConfirmation(
        Action onConfirmed, Action onCanceled)
    {
        // Unity's ParameterOverride matches by parameter name, so these strings must equal the
        // names of the confirmation's constructor parameters; renaming those parameters would stop
        // the callbacks from being supplied.
        return _container.Resolve<KillSwitchUnsecuredConnectionWarningConfirmation>(
            new ParameterOverride("onConfirmed", onConfirmed), new ParameterOverride("onCanceled", onCanceled));
    }

    public ActivationCompleteRequestViewModel CreateActivationCompleteRequest(
        CodeActivationResult codeActivationResult)
    {
        var confirmation = _container.Resolve<ActivationCompleteRequestViewModel>();
        // The result code is set after resolution, so the view model receives it only once its
        // constructor has already run.
        confirmation.ResultCode = codeActivationResult;
        return confirmation;
    }

    public FoundAccountLinkedToActivationCodeViewModel CreateFoundAccountLinkedToActivationCodeRequest(
        ActivationCodeAlreadyLinkedToAccountEventArgs eventArgs)
    {
        // The event arguments go to the injected delegate unchanged.
        return _createFoundAccountLinkedToActivationCodeRequest(eventArgs);
    }

    public VpnFeedbackDetailViewModel CreateFeedbackDetailRequest()
    {
        // Takes no input and returns whatever the container's registration for this view model
        // yields.
        return _container.Resolve<VpnFeedbackDetailViewModel>();
    }

    public ExitProductConfirmation CreateExitProductConfirmation(ExitProductConfirmationReason reason)
    {
        // The exit reason is forwarded unchanged to the injected delegate.
        return _createExitProductConfirmation(reason);
    }

    public VpnInfraProblemsConfirmation
        CreateVpnInfraProblemsConfirmation(VpnInfraProblemsConfirmationData data)
    {
        return _createVpnInfraProblemsConfirmation(data);
    }

    public VpnDisconnectedConfirmation
        CreateVpnDisconnectedConfirmation(VpnDisconnectedConfirmationData data)
    {
        return _createVpnDisconnectedConfirmation(data);
    }

    public VpnUnavailableConfirmation
        CreateVpnUnavailableConfirmation(UiLocationInfo data)
    {
        return _createVpnUnavailableConfirmation(data);
    }

    public WhatsNewConfirmation CreateWhatsNewRequest(WhatsNewNavigationController controller,
        WhatsNewViewModel viewModel = null)
    {
        // A caller that already holds a WhatsNewViewModel passes it to reuse it; otherwise one is
        // built from the navigation controller, and in both cases the view model is then wrapped
        // by the confirmation delegate.
        var whatsNewViewModel = viewModel ?? _createWhatsNewModel(controller);
        return _createWhatsNewConfirmation(whatsNewViewModel);
    }

    public TutorialLicenseActionRequestViewModel CreateTutorialLicenseActionRequest(Action onConfirmed)
    {
        // The onConfirmed callback is handed to the delegate as given.
        return _createTutorialLicenseActionRequest(onConfirmed);
    }

    public VpnProviderEmergencyChangeNotificationViewModel CreateVpnProviderEmergencyChangeNotification()
    {
        // Takes no data; the object returned by the injected delegate is passed back as is.
        return _createVpnProviderEmergencyChangeNotification();
    }

    public FreeModeRevocationNotificationViewModel CreateFreeModeRevocationNotification(
        VpnProvider emergencyVpnProvider)
    {
        // The emergency provider is forwarded unchanged to the injected delegate.
        return _createFreeModeRevocationNotification(emergencyVpnProvider);
    }

    #region Constructors

    /// <summary>
    /// Takes the container for the types resolved directly plus one delegate for each type that is
    /// built from caller data, twelve arguments in all.
    /// </summary>
    public ConfirmationRequestFactory(IUnityContainer container,
        Func<ActivationCodeAlreadyLinkedToAccountEventArgs, FoundAccountLinkedToActivationCodeViewModel>
            createFoundAccountLinkedToActivationCodeRequest,
        Func<UiLocationInfo, VpnUnavailableConfirmation> createVpnUnavailableConfirmation,
        Func<VpnDisconnectedConfirmationData, VpnDisconnectedConfirmation> createVpnDisconnectedConfirmation,
        Func<VpnInfraProblemsConfirmationData, VpnInfraProblemsConfirmation> createVpnInfraProblemsConfirmation,
        Func<ExitProductConfirmationReason, ExitProductConfirmation> createExitProductConfirmation,
        Func<SwitchedKSNSegmentData, SwitchedKsnSegmentConfirmation> createSwitchedKsnSegmentConfirmation,
        Func<WhatsNewNavigationController, WhatsNewViewModel> createWhatsNewModel,
        Func<WhatsNewViewModel, WhatsNewConfirmation> createWhatsNewConfirmation,
        Func<Action, TutorialLicenseActionRequestViewModel> createTutorialLicenseActionRequest,
        Func<VpnProviderEmergencyChangeNotificationViewModel> createVpnProviderEmergencyChangeNotification,
        Func<VpnProvider, FreeModeRevocationNotificationViewModel> createFreeModeRevocationNotification
    )
    {
        // Each argument is checked with Guard.EnsureIsNotNull and its parameter name before it is
        // stored.
        _container = Guard.EnsureIsNotNull(container, nameof(container));
        _createFoundAccountLinkedToActivationCodeRequest = Guard.EnsureIsNotNull(
            createFoundAccountLinkedToActivationCodeRequest, nameof(createFoundAccountLinkedToActivationCodeRequest));
        _createVpnUnavailableConfirmation =
            Guard.EnsureIsNotNull(createVpnUnavailableConfirmation, nameof(createVpnUnavailableConfirmation));
        _createVpnInfraProblemsConfirmation =
            Guard.EnsureIsNotNull(createVpnInfraProblemsConfirmation, nameof(createVpnInfraProblemsConfirmation));
        _createVpnDisconnectedConfirmation =
            Guard.EnsureIsNotNull(createVpnDisconnectedConfirmation, nameof(createVpnDisconnectedConfirmation));
        _createExitProductConfirmation =
            Guard.EnsureIsNotNull(createExitProductConfirmation, nameof(createExitProductConfirmation));
        _createSwitchedKsnSegmentConfirmation =
            Guard.EnsureIsNotNull(createSwitchedKsnSegmentConfirmation, nameof(createSwitchedKsnSegmentConfirmation));
        // These two delegates are used as a pair: CreateWhatsNewRequest feeds the result of the
        // first into the second.
        _createWhatsNewModel = Guard.EnsureIsNotNull(createWhatsNewModel, nameof(createWhatsNewModel));
        _createWhatsNewConfirmation = Guard.EnsureIsNotNull(createWhatsNewConfirmation, nameof(createWhatsNewConfirmation));
        _createTutorialLicenseActionRequest =
            Guard.EnsureIsNotNull(createTutorialLicenseActionRequest, nameof(createTutorialLicenseActionRequest));
        _createVpnProviderEmergencyChangeNotification = Guard.EnsureIsNotNull(createVpnProviderEmergencyChangeNotification, nameof(createVpnProviderEmergencyChangeNotification));
        _createFreeModeRevocationNotification = Guard.EnsureIsNotNull(createFreeModeRevocationNotification, nameof(createFreeModeRevocationNotification));
    }

    #endregion

    #region Fields

    /// <summary>
    /// Used only for the kill-switch warning, the activation result and the feedback detail, which
    /// are resolved rather than built by a delegate.
    /// </summary>
    readonly IUnityContainer _container;
    readonly Func<ActivationCodeAlreadyLinkedToAccountEventArgs, FoundAccountLinkedToActivationCodeViewModel>
        _createFoundAccountLinkedToActivationCodeRequest;

    readonly Func<UiLocationInfo, VpnUnavailableConfirmation> _createVpnUnavailableConfirmation;

    readonly Func<VpnInfraProblemsConfirmationData, VpnInfraProblemsConfirmation>
        _createVpnInfraProblemsConfirmation;

    readonly Func<VpnDisconnectedConfirmationData, VpnDisconnectedConfirmation>
        _createVpnDisconnectedConfirmation;

    readonly Func<ExitProductConfirmationReason, ExitProductConfirmation> _createExitProductConfirmation;

    readonly Func<SwitchedKSNSegmentData, SwitchedKsnSegmentConfirmation>
        _createSwitchedKsnSegmentConfirmation;

    readonly Func<WhatsNewNavigationController, WhatsNewViewModel> _createWhatsNewModel;
    readonly Func<WhatsNewViewModel, WhatsNewConfirmation> _createWhatsNewConfirmation;
    readonly Func<Action, TutorialLicenseActionRequestViewModel> _createTutorialLicenseActionRequest;
    readonly Func<VpnProviderEmergencyChangeNotificationViewModel> _createVpnProviderEmergencyChangeNotification;
    readonly Func<VpnProvider, FreeModeRevocationNotificationViewModel> _createFreeModeRevocationNotification;
    #endregion
}
}
