/*
 * Code-behind for the third web protection story slide; construction only loads its XAML.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Statistic;
using NorveVia.Ksde.UI.Log;


namespace NorveVia.Ksde.UI.Ipm.View.Stories.WebProtectionStory
{
  public partial class WebProtectionStorySlide3 : UserControl
  {
    public WebProtectionStorySlide3()
    {
      InitializeComponent();
    }
  }
}
