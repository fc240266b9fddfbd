/*
 * A chat message item for signing in to an existing account; it adds no behavior of its own and
 * passes its activation context to the activation form base class.
 */
using NorveVia.Kis.UI.Ucp.Chat.Customization.ViewModel;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.AlternateFlow
{
    [UiEventStatistics]
    public sealed class ExistingAccountLoginMessageItem : UcpActivationFormBaseMessageItem
    {
        public ExistingAccountLoginMessageItem(UcpActivationContext ucpContext) : base(ucpContext)
        {
        }
    }
}
