/*
 * Runs a web partner sign-on flow inside a chat. StartConnection builds a fresh command handler
 * and pushes a sign-on message. That message's action opens a browser popup, with this object as
 * the popup's IPartnerSignOnCallback. The popup reports back through the callback methods, which
 * push error or success messages or restart the flow. Success can also come from the command
 * handler's OnUcpConnected event, and UcpService.RegistrationFailed is routed into OnError.
 * StartUcpConnectionCore subscribes before the first StartConnection, and StopUcpConnectionCore
 * detaches from the handler that the last StartConnection created.
 */
using System;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.Web;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Statistics;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.Ucp.Chat.Logic;

internal abstract class WebUcpConnectionChatSubLogicCore
    : UcpConnectionSubLogic, IPartnerSignOnCallback
{
    /// <summary>
    /// Replaced on every StartConnection, so it always refers to the handler behind the latest
    /// sign-on message and popup.
    /// </summary>
    private UcpCommandHandler _ucpCommandHandler;

    private readonly IUnityContainer _container;
    private readonly IMessageBuilder _messageBuilder;
    private readonly IPopupController _popupController;
    private readonly IPartnerSignOnManager _partnerSignOnManager;
    private readonly IUcpEnvironment _ucpEnvironment;
    private readonly IUcpClientWrapper _ucpClientWrapper;
    private readonly UcpClientFacade _ucpClientFacade;
    private readonly DefaultUcpPortalExternalActions _ucpPortalExternalActions;
    /// <summary>
    /// Called once per StartConnection with the same actions instance, which yields a new handler
    /// each time.
    /// </summary>
    private readonly Func<IUcpPortalExternalActions, UcpCommandHandler> _ucpCommandHandlerFactory;

    protected abstract IWebUcpConnectionCustomization Customization
    {
        get;
    }

    protected abstract UcpRegistrationScenario Scenario
    {
        get;
    }

    protected abstract BrinenoAgreementType BrinenoAgreementType
    {
        get;
    }

    protected WebUcpConnectionChatSubLogicCore(
        IUnityContainer container, IMessageBuilder messageBuilder, IPopupController popupController,
        IPartnerSignOnManager partnerSignOnManager, IUcpEnvironment ucpEnvironment, IUcpClientWrapper ucpClientWrapper,
        UcpService ucpService, UcpClientFacade ucpClientFacade, DefaultUcpPortalExternalActions ucpPortalExternalActions,
        Func<IUcpPortalExternalActions, UcpCommandHandler> ucpCommandHandlerFactory, UIStatisticsHandler uiStatistics, 
        AgreementsManager agreementsManager) : base(ucpService, uiStatistics, agreementsManager)
    {
        Guard.ArgumentIsNotNull(container);
        Guard.ArgumentIsNotNull(messageBuilder);
        Guard.ArgumentIsNotNull(popupController);
        Guard.ArgumentIsNotNull(partnerSignOnManager);
        Guard.ArgumentIsNotNull(ucpEnvironment);
        Guard.ArgumentIsNotNull(ucpClientWrapper);
        Guard.ArgumentIsNotNull(ucpClientFacade);
        Guard.ArgumentIsNotNull(ucpPortalExternalActions);
        Guard.ArgumentIsNotNull(ucpCommandHandlerFactory);

        // Set before any handler is built from this instance, so every handler the factory creates
        // sees this id.
        ucpPortalExternalActions.ItemId = "UcpWizard";

        _container = container;
        _messageBuilder = messageBuilder;
        _popupController = popupController;
        _partnerSignOnManager = partnerSignOnManager;
        _ucpEnvironment = ucpEnvironment;
        _ucpClientWrapper = ucpClientWrapper;
        _ucpClientFacade = ucpClientFacade;
        _ucpPortalExternalActions = ucpPortalExternalActions;
        _ucpCommandHandlerFactory = ucpCommandHandlerFactory;
    }

    #region Implementation of IPartnerSignOnCallback

    public void OnProgress()
    {
        // Throws if the guard fails, before the busy flag is touched.
        Guard.IsNotNull(_chat, nameof(_chat));
        _chat.IsBusy = true;
    }

    public void OnBrinenoAgreementRequested(
        Action onAccept, Action onReject, out bool isWaitingForAccept)
    {
        // Passes the facade's ShouldAcceptAgreement and this subclass's agreement type to the base
        // helper, which also sets isWaitingForAccept.
        DoWithBrinenoAgreementRequest(_ucpClientFacade.ShouldAcceptAgreement,
            BrinenoAgreementType, onAccept, onReject, out isWaitingForAccept);
    }

    public void OnPageLoadFailed()
    {
        PartnerSignOnPageLoadFailedMessageItem message = MakeMessage<PartnerSignOnPageLoadFailedMessageItem>();
        message.SkipErrorCommand = Customization.SkipErrorCommand;

        PushMessage(message);
    }

    public void OnError(Platform.NativeInterop.Eka.Ucp.UcpResultCode errorCode)
    {
        Tracer.TraceError($"Connection error: {errorCode}");
        // The error code is logged and also attached to the message, alongside this callback from
        // MakeMessage.
        PartnerSignOnErrorMessageItem message = MakeMessage<PartnerSignOnErrorMessageItem>().With(errorCode);
        message.SkipErrorCommand = Customization.SkipErrorCommand;

        PushMessage(message);
    }

    /// <summary>
    /// Reached from the popup callback and from OnUcpConnected, so a subclass override runs on both
    /// paths. Account status is requested before the success message is pushed.
    /// </summary>
    public virtual void OnSuccess()
    {
        RequestAccountStatusUpdate();
        PushMessage<PartnerSignOnSuccessMessageItem>();
    }

    public virtual void OnCompleted()
    {
    }

    public void OnRetry()
    {
        // Restarts the whole flow: a new command handler replaces the old one, and a new sign-on
        // message is pushed.
        StartConnection();
    }

    public virtual void OnCancel()
    {
    }

    #endregion

    protected override void StartUcpConnectionCore()
    {
        // Subscribed before the first StartConnection, so failures reported from then on reach
        // OnError.
        UcpService.RegistrationFailed += OnRegistrationFailed;
        StartConnection();
    }

    protected override void StopUcpConnectionCore()
    {
        // Base cleanup runs first. Then both event subscriptions are removed, and the handler's is
        // taken from the latest StartConnection.
        base.StopUcpConnectionCore();
        _ucpCommandHandler.OnUcpConnected -= OnUcpConnected;
        UcpService.RegistrationFailed -= OnRegistrationFailed;
    }

    /// <summary>
    /// Every message built here carries this object as its IPartnerSignOnCallback, so message items
    /// can call back into the methods above.
    /// </summary>
    protected override Builder<TMessageItem> MakeMessage<TMessageItem>() =>
        _messageBuilder.BuildMessage<TMessageItem>().With<IPartnerSignOnCallback>(this);

    protected virtual void StartConnection() =>
        StartConnection<PartnerSignOnMessageItem>();

    protected void StartConnection<TPartnerSignOnMessage>(
        Action<Builder<TPartnerSignOnMessage>> builderConfigurator = null)
        where TPartnerSignOnMessage : PartnerSignOnMessageItem
    {
        // The handler must exist before the builder, because the popup action passes it to the
        // popup view model.
        PrepareCommandHandler();
        // Pushed before the sign-on message, and only for some agreement types (see
        // PushBrinenoAgreementLiteMessageIfNeeded).
        PushBrinenoAgreementLiteMessageIfNeeded(BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login);

        var builder = MakeMessage<TPartnerSignOnMessage>()
            .With(Scenario)
            .With<Action>(() =>
            {
                // Runs only when the message's action is invoked. At that point it reads the
                // current _ucpCommandHandler field and calls CreateUriProvider, so the URI is
                // resolved again each time the popup opens.
                var popupViewModel = _container.Resolve<PartnerSignOnBrowserPopupViewModel>(
                    new DependencyOverride<IPartnerSignOnCallback>(this),
                    new DependencyOverride<ContentProvider>(CreateUriProvider()),
                    new DependencyOverride<BaseCommandHandler>(_ucpCommandHandler)
                );
                _popupController.ShowBrowser(popupViewModel);
            });

        // Subclass additions are applied after Scenario and the action. A null configurator leaves
        // the builder unchanged.
        builderConfigurator?.Invoke(builder);

        // Converts the builder to the message item, so the two commands below are set on the built
        // message rather than through the builder.
        TPartnerSignOnMessage message = builder;
        message.ActivateLicenseCommand = Customization.ActivateLicenseCommand;
        message.SkipCommand = Customization.SkipCommand;

        PushMessage(message);
    }

    protected void RequestAccountStatusUpdate()
    {
        Tracer.TraceInformation("Calling IUcpClientWrapper.RequestAccountStatusUpdate");
        _ucpClientWrapper.RequestAccountStatusUpdate();
    }

    private void PrepareCommandHandler()
    {
        // Detaches the previous handler so a stale one cannot call OnSuccess again after a retry.
        if (_ucpCommandHandler != null)
        {
            _ucpCommandHandler.OnUcpConnected -= OnUcpConnected;
        }
        _ucpCommandHandler = _ucpCommandHandlerFactory(_ucpPortalExternalActions);
        _ucpCommandHandler.OnUcpConnected += OnUcpConnected;
    }

    private void OnUcpConnected(object? sender, EventArgs e)
    {
        // Connection events are ignored unless the service status counts as registered.
        if (UcpConnectionStatusMethods.IsRegistered(UcpService.UcpConnectionStatus))
        {
            Tracer.TraceInformation("Connection success");
            OnSuccess();
        }
    }

    private void OnRegistrationFailed(object? sender, DataEventArgs<Platform.NativeInterop.Eka.Ucp.UcpResultCode> e)
    {
        OnError(e.Value);
    }

    private ContentProvider CreateUriProvider()
    {
        string uri;

        // Passive resolves the portal registration target from the settings, Active takes the URI
        // straight from the manager, and any other value throws.
        var partnerSignOnType = _partnerSignOnManager.GetSignOnType();
        switch (partnerSignOnType)
        {
            case PartnerSignOnType.Passive:
                Tracer.TraceInformation("Passive partner sign on type");
                var ucpSettings = _ucpEnvironment.GetSettings();
                Guard.IsNotNull(ucpSettings, message: "Ucp settings is null");
                uri = _ucpEnvironment.ResolveUrl(ucpSettings.PortalRegistrationTarget);
                break;
            case PartnerSignOnType.Active:
                Tracer.TraceInformation("Active partner sign on type");
                uri = _partnerSignOnManager.GetSignOnUri();
                break;
            default:
                throw new UnexpectedValueException(partnerSignOnType);
        }

        // Both branches can still produce an empty URI, which fails here before any
        // ContentProvider is made.
        Guard.ArgumentIsNotNullOrWhiteSpace(uri, "Partner sign on URI should be defined");
        var uriProvider = new ContentProvider(uri);
        Tracer.TraceInformation($"Partner sign on URI: {uriProvider.StartUri}");
        return uriProvider;
    }

    private void PushBrinenoAgreementLiteMessageIfNeeded(
        BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason reason =
            BrinenoAgreementLiteMessageItem.BrinenoAgreementLiteReason.Login)
    {
        // Only the Company and Reseller types push the lite message; every other type pushes
        // nothing.
        if (BrinenoAgreementType.In(
            BrinenoAgreementType.Company,
            BrinenoAgreementType.Reseller))
        {
            PushMessage(
                MakeMessage<BrinenoAgreementLiteMessageItem>()
                .With(reason)
                .With(BrinenoAgreementType)
            );
        }
    }

    /// <summary>
    /// Builds the message through MakeMessage, so even parameterless messages carry this callback.
    /// </summary>
    private void PushMessage<TMessageItem>()
        where TMessageItem : MessageItem =>
        PushMessage(MakeMessage<TMessageItem>());
}
