/*
 * Confirmation object that exposes one command, which opens the help topic for the SafeMoney help
 * id through the help provider.
 */
using NorveVia.Kis.UI.Common.Help;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel.Notifications
{
    public sealed class TransferProfileConfirmation : ConfirmationObject
    {
        public TransferProfileConfirmation()
        {
            // The topic id is looked up inside the lambda, so the lookup happens each time the
            // command runs, not at construction.
            OpenOnlineHelpCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId(KisHelpIds.SafeMoney)));
        }

        public DelegateCommand OpenOnlineHelpCommand { get; private set; }
    }
}
