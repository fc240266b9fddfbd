/*
 * Code-behind for the secure access story container; its constructor only calls
 * InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Log;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.SecureAccessStory
{
  public partial class SecureAccessStoryView : UserControl
  {
    public SecureAccessStoryView()
    {
      InitializeComponent();
    }
  }
}
