/*
 * Code-behind for the second cinema story slide, loading its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory
{
    /// <summary>
    /// Interaction logic for CinemaStorySlide2.xaml
    /// </summary>
    public partial class CinemaStorySlide2 : UserControl
    {
        public CinemaStorySlide2()
        {
            InitializeComponent();
        }
    }
}
