/*
 * Code-behind for a plain user control defined in XAML; the constructor only loads that markup.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for SplitTunnelingSettingsDisabledView.xaml
    /// </summary>
    public partial class SplitTunnelingSettingsDisabledView : UserControl
    {
        public SplitTunnelingSettingsDisabledView()
        {
            InitializeComponent();
        }
    }
}
