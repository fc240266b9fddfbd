using System;
using System.Windows.Input;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Screen shown when the integrated product is installed: its start command runs the command the
    /// derived screen names (a protocol link) through the shell.
    /// </summary>
    public abstract class InstalledViewModel : BaseViewModel
    {
        private readonly IProcessStarter _processStarter;

        protected InstalledViewModel(IProcessStarter processStarter)
        {
            Guard.ArgumentIsNotNull(processStarter);

            _processStarter = processStarter;
            StartCommand = new DelegateCommand(Start);
        }

        public ICommand StartCommand { get; }

        protected abstract string GetStartCommand();

        protected abstract ComponentTracer GetTracer();

        private void Start()
        {
            try
            {
                _processStarter.StartProcess(GetStartCommand());
            }
            catch (Exception ex)
            {
                GetTracer().TraceError($"Failed to start the installed product: {ex}");
            }
        }
    }
}
