/*
 * Code-behind for the first cinema story slide, loading its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory
{
    /// <summary>
    /// Interaction logic for CinemaStorySlide1.xaml
    /// </summary>
    public partial class CinemaStorySlide1 : UserControl
    {
        public CinemaStorySlide1()
        {
            InitializeComponent();
        }
    }
}
