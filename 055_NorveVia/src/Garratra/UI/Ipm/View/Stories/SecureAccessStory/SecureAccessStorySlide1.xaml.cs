/*
 * Code-behind for the first secure access story slide; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

using NorveVia.UI.Core.Shared;
using NorveVia.UI.Core.Statistic;

using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.SecureAccessStory
{
  public partial class SecureAccessStorySlide1 : UserControl
  {
    public SecureAccessStorySlide1()
    {
      InitializeComponent();
    }
  }
}
