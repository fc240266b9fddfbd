/*
 * Base for interactions that block back navigation in the main window while they are open. Back
 * navigation is disabled at construction and re-enabled when Decided fires. Both steps act only
 * through the optional controller.
 */
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.Interactivity
{
    public abstract class NavigationBlockingInteractionObject : InteractionObject
    {
        private readonly Option<NavigationController> _navigationController;

        protected NavigationBlockingInteractionObject(NavigationControllers navigationControllers)
        : this(navigationControllers?.GetController("MainWindow"))
        {
        }

        protected NavigationBlockingInteractionObject(Option<NavigationController> navigationController)
        {
            Guard.ArgumentIsNotNull(navigationController);
            _navigationController = navigationController;

            _navigationController.Do(c => c.BackNavigationIsDisabled = true);
            Decided += OnDecided;
        }

        private void OnDecided()
        {
            // The handler detaches itself first, so a second Decided does not run it again.
            Decided -= OnDecided;
            _navigationController.Do(c => c.BackNavigationIsDisabled = false);
        }
    }
}
