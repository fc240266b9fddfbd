/*
 * Code-behind that constructs the privacy-cleaner promo alert from XAML and takes its data from
 * the view model handed in.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.SaasFeaturesPromo
{
    /// <summary>
    /// Логика взаимодействия для PrivacyCleanerFeatureSaasPromoAlertView.xaml
    /// </summary>
    public partial class PrivacyCleanerFeatureSaasPromoAlertView : UserControl
    {
        public PrivacyCleanerFeatureSaasPromoAlertView(PrivacyCleanerFeatureSaasPromoAlertViewModel context)
        {
            Guard.ArgumentIsNotNull(context, null, nameof(context));

            // Loads the element tree declared in the companion XAML file; the DataContext below is
            // set on the control at the root of that tree.
            InitializeComponent();

            this.DataContext = context;
        }
    }
}
