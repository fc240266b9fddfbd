/*
 * An observable infrastructure connection flag plus a help command; INotifyPropertyChanged lets
 * bindings refresh when IsConnectedToInfra changes.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Behaviors.InfaConnection
{
    public interface IInfraConnectionBehavior : INotifyPropertyChanged
    {
        bool IsConnectedToInfra { get; }

        ICommand OpenInfraConnectionHelpCommand { get; }
    }
}
