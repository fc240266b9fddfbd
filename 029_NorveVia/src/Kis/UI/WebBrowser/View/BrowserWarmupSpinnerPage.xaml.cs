using System.Windows.Controls;

using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Performance;

namespace NorveVia.Kis.UI.WebBrowser.View
{
    /// <summary>
    /// Interaction logic for BrowserWarmupSpinnerPage.xaml
    /// </summary>
    [Preload("InnerMainWindowRegion")]
    public partial class BrowserWarmupSpinnerPage : UserControl, IRegionMemberHistoryLifetime
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrowserWarmupSpinnerPage"/> class.
        /// </summary>
        public BrowserWarmupSpinnerPage()
        {
            // ShouldKeepInHistory is false, so back navigation skips this spinner page instead of
            // returning to it.
            InitializeComponent();
        }

        /// <summary>
        /// Gets a value indicating whether this entity would be kept in history.
        /// When going back, this entity will be skipped.
        /// </summary>
        public bool ShouldKeepInHistory => false;
    }
}
