/*
 * Drives the application activity window: it lists every PaneType as a selectable pane, maps the
 * chosen pane to a view type, and asks the navigation object to show that view. View settings are
 * loaded from the filter persistence storage when the model is built. They are saved back when the
 * window-close command runs, and both calls use the runtime type name as the key. The loaded
 * command shows the current pane, which starts as Running.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.Services;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards.Contracts;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity {
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.ApplicationControl)]
    public class ApplicationActivityViewModel : BaseViewModel {
        public ApplicationActivityViewModel(ApplicationFilterPersistenceStorage applicationFilterPersistenceStorage,
                                            ApplicationActivityViewSettings     viewSettings,
                                            NavigationInApplicationActivityWindow
                                                navigationInWindow)
        {
            Guard.ArgumentIsNotNull(applicationFilterPersistenceStorage);

            Guard.ArgumentIsNotNull(viewSettings);
            Guard.ArgumentIsNotNull(navigationInWindow);
            _viewSettings     = viewSettings;
            _navigationInWindow = navigationInWindow;
            _paneTypes =
                new ObservableCollection<PaneType>
                    (EnumOperations.GetMembers<PaneType>());

            _applicationFilterPersistenceStorage = applicationFilterPersistenceStorage;
            // Loads into the existing settings object instead of replacing it, so ViewSettings
            // keeps the same instance that OnWindowClose later saves.
            applicationFilterPersistenceStorage.LoadApplicationActivityViewSettings
                (GetType().Name, _viewSettings);

            OnWindowCloseCommand = new DelegateCommand(OnWindowClose);

            // Navigation waits for the loaded command, so the first pane appears only once the
            // view has loaded; with no earlier selection this is Running, which maps to
            // ProcessTreeView.
            OnLoadedCommand =
                new DelegateCommand
                    (() => NavigateToPane(_paneType));
        }



        public ICommand OnWindowCloseCommand { get; private set; }


        public ICommand OnLoadedCommand { get; }


        public PaneType PaneType
        {
            get => _paneType;
            // NavigateToPane is passed as the callback, so the view switches with the selection;
            // for example, setting Startup navigates to ApplicationListView with PaneType.Startup.
            set => SetProperty(ref _paneType, value, () => NavigateToPane(value));
        }


        public ObservableCollection<PaneType> PaneTypes => _paneTypes;

        public ApplicationActivityViewSettings ViewSettings => _viewSettings;


        private void NavigateToPane(PaneType paneType)
        {
            _navigationInWindow.Navigate(_paneViewTypes[paneType], paneType);
        }


        private void OnWindowClose()
        {
            _applicationFilterPersistenceStorage.SaveApplicationActivityViewSettings(GetType().Name,
                _viewSettings);
        }




        /// <summary>
        /// Every selectable PaneType needs an entry, because NavigateToPane indexes this map
        /// directly and a missing key throws KeyNotFoundException. Applications and Startup share
        /// ApplicationListView and differ only in the PaneType passed along with it.
        /// </summary>
        private static readonly Dictionary<PaneType, Type> _paneViewTypes =
            new Dictionary<PaneType, Type> {
                { PaneType.Applications, typeof(ApplicationListView) },
                { PaneType.Running, typeof(ProcessTreeView) },
                { PaneType.Startup, typeof(ApplicationListView) }
            };

        private readonly ApplicationActivityViewSettings _viewSettings;
        private readonly NavigationInApplicationActivityWindow _navigationInWindow;

        private readonly ObservableCollection<PaneType>
            _paneTypes;

        private readonly ApplicationFilterPersistenceStorage _applicationFilterPersistenceStorage;

        private PaneType _paneType = PaneType.Running;
    }
}
