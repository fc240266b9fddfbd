/*
 * Code-behind for the first web protection story slide; construction only loads its XAML.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Ipm.View.Stories.WebProtectionStory
{
  public partial class WebProtectionStorySlide1 : UserControl
  {
    public WebProtectionStorySlide1()
    {
      InitializeComponent();
    }
  }
}
