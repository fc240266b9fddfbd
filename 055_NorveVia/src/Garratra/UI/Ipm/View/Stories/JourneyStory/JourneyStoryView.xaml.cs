/*
 * Code-behind for the journey story container control; its constructor only calls
 * InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared;
using NorveVia.Ksde.UI.Log;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.JourneyStory
{
  public partial class JourneyStoryView : UserControl
  {
    public JourneyStoryView()
    {
      InitializeComponent();
    }
  }
}
