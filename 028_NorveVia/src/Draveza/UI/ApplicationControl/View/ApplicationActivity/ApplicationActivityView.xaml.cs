/*
 * Window that creates its own scoped Prism region manager, shares it with the in-window navigation
 * service while open, and registers itself with the password-protected-areas controller.
 */
using NorveVia.Kis.UI.ApplicationControl.Services;
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Framework.Guards;

using Prism.Regions;

using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity
{
    public partial class ApplicationActivityView : Window
    {
        public ApplicationActivityView(IRegionManager regionManager, PasswordProtectedAreasController protectedAreasController, NavigationInApplicationActivityWindow navigationInWindow)
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNull(protectedAreasController);
            Guard.ArgumentIsNotNull(navigationInWindow);
            // A child manager lets this window's regions use names already registered in the
            // shared manager.
            var localRegionManager = regionManager.CreateRegionManager();
            // Attached before InitializeComponent, so regions declared in the markup resolve to
            // the scoped manager.
            RegionManager.SetRegionManager(this, localRegionManager);
            navigationInWindow.RegionManager = localRegionManager;
            // Pairs with the assignment above, tying the scoped manager's use to this window's
            // lifetime.
            Closed += (o, e) => navigationInWindow.ResetRegionManager();
            InitializeComponent();
            protectedAreasController.RegisterSecondaryWindow(this);
        }

        /// <summary>
        /// Static, so all instances share it.
        /// </summary>
        public static string RegionName = "ApplicationActivityRegion";
    }
}
