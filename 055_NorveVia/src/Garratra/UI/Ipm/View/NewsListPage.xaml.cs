/*
 * Code-behind for the news list page; everything it shows comes from its XAML, which
 * InitializeComponent loads when the control is constructed.
 */
using System.Windows;
using System.Windows.Controls;

using NorveVia.Ksde.UI.Ipm.ViewModel.News;
using NorveVia.Ksde.UI.Services.ViewNavigation;

using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Shared;

namespace NorveVia.Ksde.UI.Ipm.View
{
  public partial class NewsListPage : UserControl
  {
    public NewsListPage()
    {
      InitializeComponent();
    }
  }
}
