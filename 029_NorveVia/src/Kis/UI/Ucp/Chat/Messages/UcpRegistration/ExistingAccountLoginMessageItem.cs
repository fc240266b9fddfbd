/*
 * Activation-form message item for logging in to an existing account. It adds nothing to its base.
 * It passes on the context, the statistics sink, the login callback that receives login data and a
 * message item, and the callback that begins registration from an email view model.
 */
using System;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;

[UiEventStatistics]
public sealed class ExistingAccountLoginMessageItem : UcpActivationFormBaseMessageItem
{
    public ExistingAccountLoginMessageItem(
        UcpActivationContext ucpContext,
        UcpStatisticsSink statisticsSink,
        Action<UcpLoginData, MessageItem> loginCommand,
        Action<EmailViewModel> beginRegistrationCommand) : base(ucpContext, statisticsSink, loginCommand, beginRegistrationCommand)
    {
    }
}
