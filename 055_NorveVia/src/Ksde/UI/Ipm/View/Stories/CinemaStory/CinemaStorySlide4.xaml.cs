/*
 * Code-behind for the fourth cinema story slide, loading its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory
{
    /// <summary>
    /// Interaction logic for CinemaStorySlide4.xaml
    /// </summary>
    public partial class CinemaStorySlide4 : UserControl
    {
        public CinemaStorySlide4()
        {
            InitializeComponent();
        }
    }
}
