/*
 * Code-behind for the third journey story slide; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared;

using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.JourneyStory
{
  public partial class JourneyStorySlide3 : UserControl
  {
    public JourneyStorySlide3()
    {
      InitializeComponent();
    }
  }
}
