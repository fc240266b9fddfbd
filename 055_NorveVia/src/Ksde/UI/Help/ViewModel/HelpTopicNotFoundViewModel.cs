/*
 * Gives the help-topic-not-found view an OK command that navigates the main window back.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Help.ViewModel
{
    public sealed class HelpTopicNotFoundViewModel
    {
        public HelpTopicNotFoundViewModel(NavigationControllers navigationControllers)
        {
            Guard.ArgumentIsNotNull(navigationControllers);
            OkCommand = new DelegateCommand(() =>
            {
                // The controller is looked up when the command runs, not at construction. If no
                // "MainWindow" controller exists, the command does nothing.
                var navController = navigationControllers.GetController("MainWindow");
                if (!navController.HasValue)
                    return;

                navController.Value.GoBack();
            });
        }

        public ICommand OkCommand { get; private set; }
    }
}
