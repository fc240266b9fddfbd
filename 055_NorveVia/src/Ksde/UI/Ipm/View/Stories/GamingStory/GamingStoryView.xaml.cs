/*
 * Code-behind for the gaming story view, loading its XAML markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.GamingStory
{
    /// <summary>
    /// Interaction logic for GamingStoryView.xaml
    /// </summary>
    public partial class GamingStoryView : UserControl
    {
        public GamingStoryView()
        {
            InitializeComponent();
        }
    }
}
