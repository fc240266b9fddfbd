/*
 * Exposes one command that, when executed, asks the injected navigator to open the UCP connection
 * chat for the Privacy registration scenario with a true flag.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Ucp.ViewModel;

[UiEventStatistics]
public sealed class AskForAuthorizationDialogObject : InteractionObject {
    public AskForAuthorizationDialogObject(IKisViewNavigator viewNavigator) {
        // Rejects a null navigator here because the command's lambda captures it and would
        // otherwise fail only when the command runs.
        Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));

        OpenUcpConnectionChat = new DelegateCommand(() =>
        {
            viewNavigator.ShowUcpConnectionChat(
                new UcpConnectionChatParameters(UcpRegistrationScenario.Privacy, true));
        });
    }

    public ICommand OpenUcpConnectionChat { get; }
}
