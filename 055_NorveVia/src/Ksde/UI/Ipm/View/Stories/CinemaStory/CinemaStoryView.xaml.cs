/*
 * Code-behind for the cinema story view, loading its XAML markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory
{
    /// <summary>
    /// Interaction logic for CinemaStoryView.xaml
    /// </summary>
    public partial class CinemaStoryView : UserControl
    {
        public CinemaStoryView()
        {
            InitializeComponent();
        }
    }
}
