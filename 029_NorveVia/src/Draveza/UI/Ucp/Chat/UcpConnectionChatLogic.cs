/*
 * Provides the chat logic for the UcpConnection scenario. Its messaging task may push a welcome
 * for the requested feature. It then hands the rest of the conversation to a sub-logic that the
 * factory builds from the chat parameters and the popup controller.
 */
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Chat.Messages;
using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ucp.Chat;

public sealed class UcpConnectionChatLogic : ChatLogic
{
    private readonly IPopupController _popupController;

    private readonly UcpConnectionChatParameters _context;
    /// <summary>
    /// Used once per messaging task to build the sub-logic that runs the actual connection flow.
    /// </summary>
    private readonly IUcpConnectionSubLogicFactory _registrationSubLogicFactory;
    private readonly IMessageBuilder _messageBuilder;

    public UcpConnectionChatLogic(
        IChatController chatController,
        IPopupController popupController,
        UcpConnectionChatParameters context,
        IUcpConnectionSubLogicFactory registrationSubLogicFactory,
        IMessageBuilder messageBuilder) : base(chatController)
    {
        Guard.ArgumentIsNotNull(popupController);
        Guard.ArgumentIsNotNull(context);
        Guard.ArgumentIsNotNull(registrationSubLogicFactory);
        Guard.ArgumentIsNotNull(messageBuilder);

        _popupController = popupController;
        _context = context;
        _registrationSubLogicFactory = registrationSubLogicFactory;
        _messageBuilder = messageBuilder;
    }

    public override ChatScenarioType ChatScenario => ChatScenarioType.UcpConnection;

    protected override Task CreateMessagingTask(CancellationTokenSource cts)
    {
        // Returned unstarted and bound to the cancellation token, so the base class decides when
        // it runs.
        return new Task(() =>
        {
            Tracer.TraceInformation("Ucp connection chat started");
            if (ShouldShowWelcomeForFeature())
            {
                // Feature is read with .Value only after ShouldShowWelcomeForFeature has confirmed
                // it is not null.
                PushMessage(CreateMessage<UcpChatWelcomeMessageItem>().With(_context.Feature.Value));
            }

            // The welcome message, if any, is pushed before the sub-logic starts, so it comes
            // first in the chat.
            StartInnerLogic(_registrationSubLogicFactory.CreateSubLogic(new ProductConnectionCreationContext
            {
                Context = _context,
                PopupController = _popupController,
            }));
        }, cts.Token);
    }

    public override string HelpTopicId => BrinenoRegistrationHelpTopic;

    private bool ShouldShowWelcomeForFeature()
    {
        // A null feature and AdGuard both skip the welcome. For example, Feature = AdGuard returns
        // false, while any other non-null id returns true.
        return _context.Feature is not null
               && _context.Feature != FeatureId.AdGuard;
    }

    /// <summary>
    /// Unlike the sub-logic's MakeMessage, this adds no callback to the message.
    /// </summary>
    private Builder<TMessageItem> CreateMessage<TMessageItem>() where TMessageItem : MessageItem =>
        _messageBuilder.BuildMessage<TMessageItem>();
}
