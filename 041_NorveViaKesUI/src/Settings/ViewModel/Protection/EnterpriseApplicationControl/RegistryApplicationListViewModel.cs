/*
 * Loads the modules that the application control component reports as inventoried and lists them,
 * with icons, in an observable collection; the only command is Back. The constructor starts
 * loading right away. A background task fetches the module list, builds each item with its icon,
 * and posts each addition to Applications onto the UI thread. IsLoading is set before the task
 * starts. It is cleared when the first item is added and again when the task completes, so an
 * empty or failed fetch still ends the loading state. Back relies on the navigation service stored
 * in OnNavigatedTo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Threading;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public sealed class RegistryApplicationListViewModel : BaseViewModel, INavigationAware,
        IUserCommandTarget
    {
        /// <summary>
        /// Memoized by path, so a path that repeats fetches its icon only once; the cache lasts as
        /// long as this view model.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon =
            FuncMemoizer.Memoize<string, ImageSource>(path =>
                IconRetriever.GetIcon(path, NativeIconSize.Large, false, true, true));

        /// <summary>
        /// Null until OnNavigatedTo runs; GoBack passes it on as it is.
        /// </summary>
        private IRegionNavigationService _navigationService;
        private bool _isLoading;
        private readonly IApplicationControl _applicationControl;
        private readonly BackNavigationService _backNavigationService;

        public ObservableCollection<ModuleItemViewModel> Applications { get; } = new ObservableCollection<ModuleItemViewModel>();

        public UserCommands SupportedCommands { get; } = UserCommands.Back;


        public RegistryApplicationListViewModel(IApplicationControl applicationControl, BackNavigationService backNavigationService) : base("EnterpriseApplicationControl")
        {
            _applicationControl = Guard.EnsureArgumentIsNotNull(applicationControl);
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);

            // Loading starts during construction, before any navigation, and is not awaited.
            RetrieveRegistryApplicationsAsync();
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                // Returning on equal values avoids duplicate traces and notifications, since both
                // each posted item and the task continuation set this to false.
                if (_isLoading == value)
                {
                    return;
                }

                Tracer.TraceInformation($"IsLoading: {_isLoading} -> {value}");
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public event EventHandler CanExecuteChanged;

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) => _navigationService = Guard
            .EnsureArgumentIsNotNull(navigationContext)
            .NavigationService;


        private void RetrieveRegistryApplicationsAsync()
        {
            IsLoading = true;
            // The UI continuation clears IsLoading even when no item was ever posted.
            Task.Run(RetrieveApplications).ContinueOnUi(() => IsLoading = false, DispatcherPriority.Normal, true);
        }

        private void RetrieveApplications()
        {
            foreach (var execInfo in GetRegisteredApplications())
            {
                // The item and its icon are built on the background thread; only the collection
                // change is posted, because a bound ObservableCollection must be changed on the UI
                // thread.
                var model = new ModuleItemViewModel(execInfo, GetIcon(execInfo.FullName));
                InUiAsync(() =>
                {
                    // The first posted item ends the loading state, so entries show up as soon as
                    // they arrive.
                    IsLoading = false;
                    Applications.Add(model);
                });
            }
        }

        private IEnumerable<ExecutableInfo> GetRegisteredApplications()
        {
            IList<ExecutableInfo> outInfos = new List<ExecutableInfo>();

            // On failure, the error is logged and an empty sequence is returned; no items are
            // added, and the continuation clears loading.
            if (!_applicationControl.GetInfoForInventoriedModules(ref outInfos))
            {
                Tracer.TraceError("Can't retrieve registered applications.");
                return Enumerable.Empty<ExecutableInfo>();
            }

            Tracer.TraceInformation($"Retrieved list of registered applications. Count of applications: '{outInfos.Count}'");

            return outInfos;
        }

        private void GoBack() => _backNavigationService.GoBack(_navigationService);

        private ImageSource GetIcon(string filePath) => _createFileIcon(Guard.EnsureArgumentIsNotNull(filePath));

        /// <summary>
        /// Back is the only command this view accepts.
        /// </summary>
        public bool CanExecute(UserCommands command) => command == UserCommands.Back;

        public void Execute(UserCommands command)
        {
            if (command == UserCommands.Back) GoBack();
        }
    }
}
