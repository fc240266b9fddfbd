/*
 * Supplies the command the main window uses to manage devices.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;

public interface IManageDevicesCommandBehavior
{
  ICommand ManageDevicesCommand { get; }
}
