using System.Windows.Controls;

namespace NorveVia.Ksde.UI.UserProfile.View
{
    /// <summary>
    /// The page that connects the product on other devices, which the multi-device navigation item
    /// and the view launcher show.
    /// </summary>
    public partial class MultideviceConnectionView : UserControl
    {
        public MultideviceConnectionView()
        {
            InitializeComponent();
        }
    }
}
