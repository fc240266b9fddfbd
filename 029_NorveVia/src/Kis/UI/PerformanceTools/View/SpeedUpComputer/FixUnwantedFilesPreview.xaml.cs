/*
 * Preview control that loads its markup in the constructor and keeps an internal reference to a
 * banner element, which holds null until the markup is connected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.Migration.UserControls;

namespace NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer
{
    public partial class FixUnwantedFilesPreview : UserControl, IComponentConnector
    {
        internal ExtendProtectionPanel PromoBanner;

        public FixUnwantedFilesPreview()
        {
            InitializeComponent();
        }
    }
}
