/*
 * Code-behind for the news article page; its constructor only loads the control's XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

using NorveVia.Ksde.UI.Ipm.ViewModel.News;
using NorveVia.Ksde.UI.Services.ViewNavigation;

using NorveVia.UI.Core.Statistic;

namespace NorveVia.Ksde.UI.Ipm.View
{
  public partial class NewsArticlePage : UserControl
  {
    public NewsArticlePage()
    {
      InitializeComponent();
    }
  }
}
