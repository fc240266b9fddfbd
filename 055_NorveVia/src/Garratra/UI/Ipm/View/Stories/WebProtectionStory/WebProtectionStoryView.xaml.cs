/*
 * Code-behind for the web protection story container; its constructor only calls
 * InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Log;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.WebProtectionStory
{
  public partial class WebProtectionStoryView : UserControl
  {
    public WebProtectionStoryView()
    {
      InitializeComponent();
    }
  }
}
