/*
 * Holds one user's preference sections; the constructor creates both, so neither property starts
 * out null.
 */
namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class UserPreferences
    {
        public UserPreferences()
        {
            ApplicationUsage = new ApplicationUsagePreferences();
            MainReport = new MainReportPreferences();
        }

        public ApplicationUsagePreferences ApplicationUsage { get; private set; }

        public MainReportPreferences MainReport { get; private set; }
    }
}
