/*
 * Runs a page where the user checks categories in a tree and confirms the choice. The tree is
 * loaded on a background task from the application-control service and wrapped in a
 * KlCategoriesTreeViewModel built with a Criterion. The result is published through change
 * notifications for IsLoading and KlCategoriesTree. Checking items raises CanExecuteChanged so the
 * command host asks CanExecute again, and Confirm is enabled only when the tree exists and has
 * checked items. Confirm passes the selected categories to the commit action and returns to the
 * rule editor. Back returns through the back-navigation service, using the navigation service
 * captured in OnNavigatedTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.KlCategoriesTree;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    public sealed class KlCategoriesViewModel : BaseViewModel, INavigationAware, IUserCommandTarget
    {
        private IRegionNavigationService _navigationService;
        private KlCategoryNodeViewModel _selectedKlCategory;

        private readonly IApplicationControl _applicationControl;
        private readonly IInternalEacViewLauncher _viewLauncher;
        private readonly Action<ICollection<string>> _commitAction;
        private readonly BackNavigationService _backNavigationService;

        public bool IsLoading { get; private set; }
        public KlCategoriesTreeViewModel KlCategoriesTree { get; private set; }

        public KlCategoryNodeViewModel SelectedKlCategory
        {
            get => this._selectedKlCategory;
            set
            {
                // Setting the same instance again returns early, so bindings get no
                // PropertyChanged for a value that did not change.
                if (this._selectedKlCategory == value)
                {
                    return;
                }

                this._selectedKlCategory = value;
                this.RaisePropertyChanged(nameof(this.SelectedKlCategory));
            }
        }

        public event EventHandler CanExecuteChanged;

        UserCommands IUserCommandTarget.SupportedCommands { get; } = UserCommands.Back | UserCommands.Confirm;

        private void UpdateTreeAsync(Criterion criterion)
        {
            // The loading flag is raised before the task starts, so the view can show the loading
            // state while the native call runs.
            this.IsLoading = true;
            this.RaisePropertyChanged(nameof(this.IsLoading));

            Task.Factory.StartNew(() =>
            {
                var klCategories = new AppCategoriesTree();
                // On failure the error is traced, and if the ref argument came back null an empty
                // tree replaces it. The view model is still built and loading still ends.
                if (!this._applicationControl.GetKLCategoriesTree(ref klCategories))
                {
                    this.Tracer.TraceError("Can't obtain evvivo-categories.");
                    klCategories ??= new AppCategoriesTree();
                }

                this.KlCategoriesTree = new KlCategoriesTreeViewModel(klCategories, criterion);
                // Each check change in the tree is forwarded as CanExecuteChanged, so Confirm
                // availability follows HasCheckedItems.
                this.KlCategoriesTree.CheckedItemsStateChanged += this.OnCheckedCategoriesChanged;

                this.IsLoading = false;
                this.RaisePropertyChanged(nameof(this.IsLoading));
                this.RaisePropertyChanged(nameof(this.KlCategoriesTree));
            });
        }

        private void OnCheckedCategoriesChanged(object sender, EventArgs e)
        {
            this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The captured service is the one GoBack later hands to the back-navigation service.
        /// </summary>
        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) => this._navigationService = navigationContext.NavigationService;

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void Confirm()
        {
            // Confirm does nothing until the tree has been loaded.
            if (this.KlCategoriesTree == null)
            {
                return;
            }

            // ToList copies the selection before navigating back, so the commit action receives a
            // fixed list.
            this._commitAction(this.KlCategoriesTree.SelectedCategories.ToList());
            this._viewLauncher.GoBackToEditRulePage();
        }

        public void Cancel() => this.GoBack();

        private void GoBack() => this._backNavigationService.GoBack(this._navigationService);

        bool IUserCommandTarget.CanExecute(UserCommands command) =>
            command switch
            {
                UserCommands.Back => true,
                UserCommands.Confirm => this.KlCategoriesTree?.HasCheckedItems ?? false,
                _ => false
            };

        void IUserCommandTarget.Execute(UserCommands command)
        {
            // Commands other than Back and Confirm are ignored.
            if (UserCommands.Back == command)
            {
                this.Cancel();
            }
            else if (UserCommands.Confirm == command)
            {
                this.Confirm();
            }
        }
    }
}
