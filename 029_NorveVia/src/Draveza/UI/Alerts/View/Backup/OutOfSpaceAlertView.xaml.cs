/*
 * Alert view for a backup that is out of space. It loads its XAML layout and uses the given error
 * view model as its data context.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Backup.ViewModel.Storages.Alerts;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.View.Backup;

public partial class OutOfSpaceAlertView : UserControl
{
  public OutOfSpaceAlertView(OutOfSpaceErrorViewModel context)
  {
    Guard.ArgumentIsNotNull(context);
    InitializeComponent();
    DataContext = context;
  }
}
