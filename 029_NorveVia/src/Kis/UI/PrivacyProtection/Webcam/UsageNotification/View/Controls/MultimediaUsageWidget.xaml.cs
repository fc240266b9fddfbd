/*
 * Code-behind for a XAML control whose content is defined in markup loaded by InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.View.Controls
{
    public sealed partial class MultimediaUsageWidget
    {
        public MultimediaUsageWidget()
        {
            InitializeComponent();
        }
    }
}
