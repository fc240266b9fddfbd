/*
 * Code-behind for the second secure access story slide; its constructor only loads the XAML
 * markup.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared;
using NorveVia.Ksde.UI.Log;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.SecureAccessStory
{
  public partial class SecureAccessStorySlide2 : UserControl
  {
    public SecureAccessStorySlide2()
    {
      InitializeComponent();
    }
  }
}
