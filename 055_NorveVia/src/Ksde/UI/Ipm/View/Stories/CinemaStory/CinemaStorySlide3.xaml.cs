/*
 * Code-behind for the third cinema story slide, loading its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory
{
    /// <summary>
    /// Interaction logic for CinemaStorySlide3.xaml
    /// </summary>
    public partial class CinemaStorySlide3 : UserControl
    {
        public CinemaStorySlide3()
        {
            InitializeComponent();
        }
    }
}
