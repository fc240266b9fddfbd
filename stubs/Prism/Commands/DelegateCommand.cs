// Stand-in for Prism's DelegateCommand: written from this project's callers; the real library is not served here.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// Command that runs a delegate. The callers give no condition, so it can always run and
    /// never raises CanExecuteChanged.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;

        public DelegateCommand(Action executeMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        void ICommand.Execute(object parameter) => _executeMethod();

        bool ICommand.CanExecute(object parameter) => true;
    }
}
