/*
 * Application category built on a new Category object instead of one taken from stored settings,
 * with the controller and user id passed to ApplicationCategory unchanged.
 */
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class CustomApplicationsCategory : ApplicationCategory
    {
        public CustomApplicationsCategory(
            ApplicationSettingsController applicationSettingsController,
            string userId)
            : base(new Category(), applicationSettingsController, userId)
        {
        }
    }
}
