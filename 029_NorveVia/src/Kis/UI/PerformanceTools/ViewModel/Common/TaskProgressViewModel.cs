using System;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
    /// <summary>
    /// What the performance tools' progress page shows: which scan or fix runs, its progress, the
    /// main window's visual state while it runs, and the cancel action of the page that started it.
    /// </summary>
    public class TaskProgressViewModel : BaseViewModel
    {
        public TaskProgressViewModel(ProgressPageType type, IProgressViewModel progress, Action onCancel,
            MainWindowVisualState visualState)
        {
            Guard.ArgumentIsNotNull(onCancel);
            Type = type;
            Progress = Guard.EnsureArgumentIsNotNull(progress);
            VisualState = visualState;
            CancelCommand = new DelegateCommand(onCancel);
        }

        public ProgressPageType Type { get; }

        public IProgressViewModel Progress { get; }

        public MainWindowVisualState VisualState { get; }

        public ICommand CancelCommand { get; }
    }
}
