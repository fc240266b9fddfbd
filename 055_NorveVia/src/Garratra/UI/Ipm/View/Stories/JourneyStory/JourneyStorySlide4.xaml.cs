/*
 * Code-behind for the fourth journey story slide; construction only loads the slide's XAML.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.JourneyStory
{
  public partial class JourneyStorySlide4 : UserControl
  {
    public JourneyStorySlide4()
    {
      InitializeComponent();
    }
  }
}
