/*
 * Builds the balloon shown when unsecure Wi-Fi is detected but the daily limit is reached, and
 * binds it to the supplied view model.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;

    public partial class UnsecureWifiDetectedButDailyLimitReachedView : UserControl
    {
        public UnsecureWifiDetectedButDailyLimitReachedView(UnsecureWifiDetectedButDailyLimitReachedViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
