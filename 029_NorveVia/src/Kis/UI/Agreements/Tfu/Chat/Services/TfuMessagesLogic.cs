/*
 * Drives the terms-of-use chat scenario by sitting between a chat and a ChatTfuStateLogic. The
 * constructor creates the state logic with this object as its ITfuStateObserver. The state logic
 * reports each step through the observer members, which push a matching message view model into
 * the chat or finish the logic. Messages are built with this object as their ITfuController, and
 * those controller members forward to the same state logic, so calls made through the controller
 * reach the logic that then calls back the observer. The chat starts by calling Continue, and
 * closing goes through a confirmation pop-up.
 */
using System;
using NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.Services
{
  /// <summary>
  /// The TFU chat logic. Controls the chat messages
  /// </summary>
  public sealed class TfuMessagesLogic: ChatLogic, ITfuStateObserver, ITfuController
  {
    /// <summary>
    /// Logics instances creators
    /// </summary>
    /// <param name="chatController">Used chat controller</param>
    /// <param name="popupController">Used pop-up messages controller</param>
    /// <param name="tfuStateLogic">Used logic instance creator (chains of responsibility)</param>
    /// <param name="messageBuilder">Used chat messages builder</param>
    /// <param name="productNameProvider">Localized product name provider</param>
    /// <param name="agreementFactory">Create use agreement interaction object</param>
    public TfuMessagesLogic(
      IChatController chatController,
      IPopupController popupController,
      Func<ITfuStateObserver, ChatTfuStateLogic> tfuStateLogic,
      IMessageBuilder messageBuilder,
      IProductNameProvider productNameProvider,
      Func<ITfuController, AgreementType, AgreementInteractionObject> agreementFactory)
      : base(chatController)
    {
      Guard.ArgumentIsNotNull(tfuStateLogic);
      Guard.ArgumentIsNotNull(messageBuilder);
      Guard.ArgumentIsNotNull(productNameProvider);
      Guard.ArgumentIsNotNull(popupController);
      Guard.ArgumentIsNotNull(agreementFactory);

      // The factory receives this object, so the state logic's observer callbacks come back into
      // the ITfuStateObserver members of this class.
      _tfuStateLogic = tfuStateLogic.Invoke(this);
      _popupController = popupController;
      _messageBuilder = messageBuilder;
      _agreementFactory = agreementFactory;
      _productNameProvider = productNameProvider;

      // TierName is read once here and read again by OnProductNameChanged on each
      // ProductNameChanged event.
      TierName = productNameProvider.GetProductName();
      Tracer.TraceInformation($"Current tier name: {TierName}");
      productNameProvider.ProductNameChanged += OnProductNameChanged;
    }

    /// <summary>
    /// Chat scenario type
    /// </summary>
    public override ChatScenarioType ChatScenario => ChatScenarioType.Tfu;

    /// <summary>
    /// Topic Id of associated help article
    /// </summary>
    public override string HelpTopicId => nameof(TfuMessagesLogic);

    #region ITfuStateObserver
    /// <summary>
    /// The observer query is answered by the same state logic that asks it.
    /// </summary>
    bool ITfuStateObserver.IsAgreementAccepted(AgreementType agreementType)
    {
      return _tfuStateLogic.IsAgreementAccepted(agreementType);
    }

    void ITfuStateObserver.OnWelcome()
    {
      PushMessage(CreateMessage<AgreementsChangedMessageViewModel>());
    }

    void ITfuStateObserver.OnAgreementsForRead()
    {
      PushMessage(CreateMessage<AgreementsForReadMessageViewModel>());
    }

    void ITfuStateObserver.OnAgreementForRead(AgreementType agreementType)
    {
      // Any call to this step throws NotSupportedException, so the state logic must not report it
      // to this observer.
      throw new NotSupportedException();
    }

    void ITfuStateObserver.OnAgreementForAccept(AgreementType agreementType)
    {
      // With attaches the agreement type to the message, in addition to the controller bound by
      // CreateMessage.
      PushMessage(CreateMessage<AgreementForAcceptMessageViewModel>()
        .With(agreementType));
    }

    void ITfuStateObserver.OnAgreementForAcceptOnly(AgreementType agreementType)
    {
      PushMessage(CreateMessage<AgreementForAcceptOnlyMessageViewModel>()
        .With(agreementType));
    }

    void ITfuStateObserver.OnAgreementsForAccept()
    {
      PushMessage(CreateMessage<AgreementsForAcceptMessageViewModel>());
    }

    void ITfuStateObserver.OnAgreementDeclineConfirmation(AgreementType agreementType)
    {
      PushMessage(CreateMessage<AgreementDeclineConfirmationMessageViewModel>()
        .With(agreementType));
    }

    void ITfuStateObserver.OnFinished()
    {
      // Ends the scenario by asking the chat controller to finish the current logic; no message is
      // pushed.
      ChatController.FinishCurrentLogic();
    }
    #endregion

    #region ITfuController
    public string TierName
    {
      get;
      private set;
    }

    /// <summary>
    /// The flag determines that the agreements should be shown in separated states in case of one by one reading
    /// </summary>
    public bool ShouldShowAgreementsInSeparatedPages => _tfuStateLogic.ShouldShowAgreementsInSeparatedStates;

    /// <summary>
    /// The ITfuController members forward straight to the state logic, except ShowAgreementForRead,
    /// which opens a pop-up here.
    /// </summary>
    public bool IsAgreementChanged(AgreementType agreement) => _tfuStateLogic.IsAgreementChanged(agreement);

    void ITfuController.AcceptAgreement(AgreementType agreementType)
    {
      _tfuStateLogic.AcceptAgreement(agreementType);
    }

    void ITfuController.Continue()
    {
      _tfuStateLogic.Continue();
    }

    bool ITfuController.CanBack()
    {
      return _tfuStateLogic.CanBack();
    }

    void ITfuController.Back()
    {
      _tfuStateLogic.Back();
    }

    AgreementType[] ITfuController.GetAgreementsForRead()
    {
      return _tfuStateLogic.GetAgreementsForRead();
    }

    void ITfuController.ShowAgreementForRead(AgreementType agreementType)
    {
      // The factory gets this controller and the agreement type. The callback passed is empty, so
      // nothing more is done when it is invoked.
      AgreementInteractionObject interactionObject = _agreementFactory(this, agreementType);
      _popupController.ShowAgreementForRead(interactionObject, () => { });
    }

    void ITfuController.ShowAgreementsForRead()
    {
      _tfuStateLogic.ShowAgreementsForRead();
    }
    #endregion
    
    private void OnProductNameChanged(object sender, EventArgs e)
    {
      TierName = _productNameProvider.GetProductName();
      Tracer.TraceInformation($"Tier name changed. Current tier name: {TierName}");
    }

    protected override void OnBeginChat()
    {
      // The base start runs first, and Continue then lets the state logic take its first step once
      // the chat has begun.
      base.OnBeginChat();

      Tracer.TraceInformation("Tfu chat started");
      ((ITfuController)this).Continue();
    }

    public override void OnChatClosing(out bool allowChatClosing)
    {
      // Closing is always refused at this point. The chat closes only later, through
      // ChatController.Close in the callback whose trace reports the cancellation as confirmed;
      // the other callback only traces and leaves the chat open.
      allowChatClosing = false;
      _popupController.ConfirmContinueScenario(
        new ChatConfirmationObject(ConfirmationType.CancelTfu),
        () =>
        {
          Tracer.TraceInformation("Tfu cancellation was canceled");
        },
        () =>
        {
          Tracer.TraceInformation("Tfu cancellation was confirmed");
          ChatController.Close();
        });
    }

    private Builder<TMessageItem> CreateMessage<TMessageItem>()
      where TMessageItem : MessageItem
    {
      // Each message is built with this object bound as its ITfuController, so message view models
      // that depend on that interface get this instance.
      return _messageBuilder.BuildMessage<TMessageItem>()
        .With<ITfuController>(this)
        .OverrideDependenciesOnAllTypes();
    }

    private readonly ChatTfuStateLogic _tfuStateLogic;
    private readonly IPopupController _popupController;
    private readonly IMessageBuilder _messageBuilder;
    private readonly Func<ITfuController, AgreementType, AgreementInteractionObject> _agreementFactory;
    private readonly IProductNameProvider _productNameProvider;  
  }
}
