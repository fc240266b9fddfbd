/*
 * Code-behind for the third secure access story slide; construction only loads its XAML.
 */
using System.Windows.Controls;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Core.Statistic;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.SecureAccessStory
{
  public partial class SecureAccessStorySlide3 : UserControl
  {
    public SecureAccessStorySlide3()
    {
      InitializeComponent();
    }
  }
}
