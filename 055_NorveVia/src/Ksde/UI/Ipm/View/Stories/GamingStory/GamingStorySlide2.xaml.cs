/*
 * Code-behind for the second gaming story slide, loading its XAML markup through
 * InitializeComponent in the constructor.
 */
#nullable enable
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.GamingStory
{
    /// <summary>
    /// Interaction logic for GamingStorySlide2.xaml
    /// </summary>
    public partial class GamingStorySlide2 : UserControl
    {
        public GamingStorySlide2()
        {
            InitializeComponent();
        }
    }
}
