/*
 * Page model listing ignored unwanted products, kept in step with PupsIgnoredProductService.
 * Activate subscribes to the service's add and remove events and rebuilds the collection from
 * GetIgnoredInfos. Deactivate detaches both handlers, so the collection is only live between those
 * two calls. Each row is built by CreatePupViewModel with the service's restore method as its
 * remove action. Rows therefore disappear only when the service raises IgnoredItemRemoved, not
 * when the command runs. The navigation service captured in OnNavigatedTo is what GoBack later
 * hands to the back-navigation service.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Products;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Pup {
    public partial class PupExclusionsListViewModel : BaseViewModel, IActivationAware, INavigationAware, IUserCommandTarget {
        private readonly PupsIgnoredProductService _ignoredProductService;
        private readonly SafeApplicationIconRetrieverWithCache _safeApplicationIconRetriever;
        private readonly BackNavigationService _backNavigationService;

        private IgnoredPupViewModel _selectedIgnoredPup;
        private ObservableCollection<IgnoredPupViewModel> _ignoredPupCollection;
        /// <summary>
        /// Set only in OnNavigatedTo; a Confirm before any navigation passes null to GoBack.
        /// </summary>
        private IRegionNavigationService _navigationService;


        public event EventHandler CanExecuteChanged;


        public ObservableCollection<IgnoredPupViewModel> IgnoredPupCollection {
            get {
                return _ignoredPupCollection;
            }
            private set {
                _ignoredPupCollection = value;
                RaisePropertyChanged("IgnoredPupCollection");
            }
        }

        public IgnoredPupViewModel SelectedIgnoredPup {
            get {
                return _selectedIgnoredPup;
            }
            set {
                _selectedIgnoredPup = value;
                RaisePropertyChanged("SelectedIgnoredPup");
            }
        }

        public ICommand RemoveSelectedIgnoredPupCommand {
            get;
            private set;
        }

        UserCommands IUserCommandTarget.SupportedCommands {
            get;
        }


        public void Activate() {
            _ignoredProductService.IgnoredItemAdded += OnIgnoredProductAdded;
            _ignoredProductService.IgnoredItemRemoved += OnIgnoredProductRemoved;

            // Builds a new collection instead of clearing, so the setter's notification rebinds
            // the view.
            IgnoredPupCollection = new ObservableCollection<IgnoredPupViewModel>(_ignoredProductService.GetIgnoredInfos().Select(CreatePupViewModel));
        }

        public void Deactivate() {
            _ignoredProductService.IgnoredItemAdded -= OnIgnoredProductAdded;
            _ignoredProductService.IgnoredItemRemoved -= OnIgnoredProductRemoved;
        }

        public void Confirm() {
            GoBack();
        }

        bool IUserCommandTarget.CanExecute(UserCommands command) {
            // ConfirmAndBack is the only user command this page accepts.
            return command == UserCommands.ConfirmAndBack;
        }

        void IUserCommandTarget.Execute(UserCommands command) {
            if (command == UserCommands.ConfirmAndBack)
                Confirm();
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) {
            _navigationService = navigationContext.NavigationService;
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for any navigation request to the page.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext) {
        }

        private void OnIgnoredProductAdded(object sender, DataEventArgs<IgnoredProductInfo> eventArgs) {
            // Assumes Activate has run; before it, the collection is null.
            IgnoredPupCollection.Add(CreatePupViewModel(eventArgs.Value));
        }

        private void OnIgnoredProductRemoved(object sender, DataEventArgs<uint> eventArgs) {
            // The type is fixed to RegularApplication because CreatePupViewModel gives every row
            // that type.
            RemovePup(eventArgs.Value, UnwantedProductType.RegularApplication);
        }

        private void RemovePup(uint id, UnwantedProductType productType) {
            // Walks backwards so RemoveAt does not shift unvisited items. Every row matching both
            // id and type is removed, duplicates included.
            for (int i = IgnoredPupCollection.Count - 1; i >= 0; --i) {
                if (IgnoredPupCollection[i].Id == id && IgnoredPupCollection[i].PupType == productType)
                    IgnoredPupCollection.RemoveAt(i);
            }
        }

        private IgnoredPupViewModel CreatePupViewModel(IgnoredProductInfo productInfo) {
            return new IgnoredPupViewModel(_safeApplicationIconRetriever,
                                           productInfo.ProductIdentifier,
                                           productInfo.ProductInformation.ProductName,
                                           productInfo.ProductInformation.VendorName,
                                           productInfo.IconFilePath,
                                           UnwantedProductType.RegularApplication,
                                           _ignoredProductService.RestoreIgnoredItemAsync);
        }

        private void GoBack() {
            _backNavigationService.GoBack(_navigationService);
        }

        private void RemoveSelectedIgnoredPup() {
            SelectedIgnoredPup.RemoveFromIgnoredCommand.Execute(null);
        }

        /// <summary>
        /// Keeps the command from running on a null selection, which would throw in
        /// RemoveSelectedIgnoredPup.
        /// </summary>
        private bool CanRemoveSelectedIgnoredPup() {
            return SelectedIgnoredPup != null;
        }
    }
}
