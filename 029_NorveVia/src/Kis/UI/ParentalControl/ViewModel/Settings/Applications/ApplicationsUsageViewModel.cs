/*
 * View model for the parental-control applications usage settings: it holds a games view model,
 * forwards activation and deactivation to it, and exposes a command that opens the applications
 * view for one user.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class ApplicationsUsageViewModel : BaseViewModel, IActivationAware
    {
        public ApplicationsUsageViewModel(
            GamesViewModel gamesViewModel,
            IUserIdRetriever userIdRetriever,
            Func<ViewNavigator> viewLauncher)
        {
            // Checked here so that a null factory fails at construction rather than when the
            // command first runs.
            Guard.ArgumentIsNotNull(viewLauncher, null, "viewLauncher");

            Games = Guard.EnsureArgumentIsNotNull(gamesViewModel, null, "gamesViewModel");
            
            // The user id is read once and captured by the command, so later runs reuse this
            // value.
            var userId = Guard.EnsureArgumentIsNotNull(userIdRetriever, null, "userIdRetriever")
                              .GetUserId();

            // viewLauncher is called on each execution, so a navigator is obtained only when the
            // command runs.
            ShowApplications = new RelayCommand(
                () => viewLauncher().ShowParentalControlApplications(userId));
        }

        public void Activate()
        {
            Games.Activate();
        }

        public void Deactivate()
        {
            Games.Deactivate();
        }

        public GamesViewModel Games { get; private set; }

        public ICommand ShowApplications { get; private set; }
    }
}
