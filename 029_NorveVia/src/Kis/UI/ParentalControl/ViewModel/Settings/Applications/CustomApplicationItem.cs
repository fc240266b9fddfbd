/*
 * Application item that reports itself deletable: it passes every constructor argument to
 * ApplicationItem unchanged and overrides only CanItemBeDeleted to return true.
 * ApplicationsViewModel removes from the tree only items of this type.
 */
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class CustomApplicationItem : ApplicationItem
    {
        public CustomApplicationItem(
            Application application,
            ApplicationCategory categoryOwner,
            ApplicationSettingsController applicationSettingsController,
            ViewNavigator viewNavigator,
            string userId)
            : base(
                  application,
                  categoryOwner,
                  applicationSettingsController,
                  viewNavigator,
                  userId)
        {
        }

        protected override bool CanItemBeDeleted()
        {
            return true;
        }
    }
}
