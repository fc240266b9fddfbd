/*
 * Backs the main backup screen. It has commands that open storage selection or return to the main
 * view, and an automatic storage search that a navigation parameter can start. While the search
 * runs, State is InProgress, which IsInProgress mirrors. When the search task ends, State goes
 * back to Default. A storage that is found opens restore-file selection for its Guid.
 */
using System.Windows.Input;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public sealed class MainBackupViewModel : BaseViewModel, INavigationAware
    {
        // Параметр навигации. Будет читаться при навигации к MainBackupView и выполняться автоматический поиск хранилищ
        // IsNeedAutoFindStoragesParameter = bool
        // True: Выполнить поиск
        // False или отсутствует: не выполнять поиск хранилищ
        public const string IsNeedAutoFindStoragesParameter = "IsNeedAutoFindStorages";

        private readonly IRestoreToolViewLauncher _restoreToolViewLauncher;
        private readonly AsyncBackupStoragesSearcher _asyncBackupStoragesSearcher;
        private MainViewModelState _state;

        public MainBackupViewModel(IRestoreToolViewLauncher restoreToolViewLauncher, AsyncBackupStoragesSearcher asyncBackupStoragesSearcher)
        {
            _restoreToolViewLauncher = Guard.EnsureArgumentIsNotNull(restoreToolViewLauncher);
            _asyncBackupStoragesSearcher = Guard.EnsureArgumentIsNotNull(asyncBackupStoragesSearcher);

            SelectStorageCommand = new DelegateCommand(() => _restoreToolViewLauncher.ShowSelectStorage());

            GoBackCommand = new DelegateCommand(() => _restoreToolViewLauncher.ShowMainView());
        }

        public ICommand SelectStorageCommand { get; }

        public ICommand GoBackCommand { get; }

        public MainViewModelState State
        {
            get => _state;
            // The callback passed to SetProperty raises IsInProgress as well, because that
            // property is derived from State and raises no notification of its own.
            set => SetProperty(ref _state, value, () => RaisePropertyChanged(nameof(IsInProgress)));
        }

        public bool IsInProgress => State == MainViewModelState.InProgress;

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // do nothing
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            bool isNeedAutoFindStorages;
            // The parameter must arrive as a string such as "True" or "true", since the value is
            // cast to string; a missing entry gives null, which TryParse rejects, so no search
            // runs.
            if (bool.TryParse((string)navigationContext.Parameters[IsNeedAutoFindStoragesParameter], out isNeedAutoFindStorages) && isNeedAutoFindStorages)
            {
                FindStoragesAsync();
            }
        }

#pragma warning disable S1186
        private void FindStoragesAsync()
        {
            State = MainViewModelState.InProgress;
            var bss = _asyncBackupStoragesSearcher.TryFindStorageAsync();
            // This continuation runs only when the search finished without fault or cancellation.
            // A null result means no storage was found, and nothing is opened.
            bss.ContinueWith((t) =>
            {
                if (t.Result != null)
                {
                    _restoreToolViewLauncher.ShowSelectRestoreFiles(t.Result.Guid);
                }
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
            // This continuation has no options, so it runs after success, fault or cancellation
            // and always resets State. FromCurrentSynchronizationContext needs the method to be
            // called on a thread that has a synchronization context.
            bss.ContinueWith((t) => State = MainViewModelState.Default, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }
#pragma warning restore S1186
    }
}
