/*
 * Backs the parental-control page where per-user application rules are managed. It builds the
 * application category tree on a worker thread, exposes commands to add, remove and edit
 * applications, and tracks the selected tree item. The user id is read once in the constructor and
 * passed to every controller and dialog call. Adding stays disabled until the tree is loaded,
 * because ProcessFile places new entries into ApplicationCategoryTreeModel. Remove and edit depend
 * on the current selection, so each change of IsDataLoaded or SelectedApplication re-raises the
 * matching CanExecuteChanged events.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public sealed class ApplicationsViewModel : BaseViewModel, INavigationAware
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        /// <summary>
        /// The commands are kept with their concrete RelayCommand type so that
        /// RaiseCanExecuteChanged can be called when loading ends or the selection changes.
        /// </summary>
        private readonly RelayCommand _addApplicationCommand;
        private readonly RelayCommand _removeApplicationCommand;
        private readonly RelayCommand _editAppilcationRules;
        /// <summary>
        /// The factories run only on first use: user preferences when ChooseFileDefaultFolder is
        /// first read, the navigator when the tree is built or a dialog is shown.
        /// </summary>
        private readonly Lazy<UserPreferences> _userPreferences;
        private readonly Lazy<ViewNavigator> _viewLauncher;

        public ApplicationsViewModel(
            IUserIdRetriever userIdRetriever,
            ApplicationSettingsController applicationSettingsController,
            ResetingOfUsageStatisticsWarningViewModel resetingOfUsageStatisticsWarning,
            Func<UserPreferences> userPreferences,
            Func<ViewNavigator> viewLauncher)
        {
            Guard.ArgumentIsNotNull(userIdRetriever, nameof(userIdRetriever));
            Guard.ArgumentIsNotNull(applicationSettingsController, nameof(applicationSettingsController));
            Guard.ArgumentIsNotNull(resetingOfUsageStatisticsWarning, nameof(resetingOfUsageStatisticsWarning));
            Guard.ArgumentIsNotNull(userPreferences, nameof(userPreferences));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            // Lazy<T> built from a Func<T> is thread-safe by default, which matters because
            // _viewLauncher.Value is first read on the worker thread in UpdateTree.
            _userPreferences = new Lazy<UserPreferences>(userPreferences);
            _viewLauncher = new Lazy<ViewNavigator>(viewLauncher);
            ResetingOfUsageStatisticsWarning = resetingOfUsageStatisticsWarning;

            // Read once, so a later change of the current user is not picked up by this instance.
            _userId = userIdRetriever.GetUserId();
            _applicationSettingsController = applicationSettingsController;
            // Raises a browse request and hands the chosen path to ProcessFile; enabled only after
            // the tree has loaded.
            _addApplicationCommand = new RelayCommand(
                () => FileRequestInteraction.Raise(resultPath => ProcessFile(resultPath)),
                () => IsDataLoaded);
            AddApplication = _addApplicationCommand;

            // Same add path, but the file path arrives as the command parameter and no browse
            // request is raised.
            AddApplicationWithParameter = new RelayCommand<string>(
                p => ProcessFile(p),
                p => IsDataLoaded);

            _removeApplicationCommand = new RelayCommand(
                RemoveSelectedApplication,
                CanRemoveSelectedApplication);
            RemoveApplication = _removeApplicationCommand;

            _editAppilcationRules = new RelayCommand(
                EditSelectedApplicationRules,
                CanEditSelectedApplicationRules);
            EditApplicationRules = _editAppilcationRules;

            // Loading starts at construction, so the instance exists with IsDataLoaded false and a
            // null tree until UpdateTree finishes.
            InitializeApplicationCategories();
        }

        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        private void InitializeApplicationCategories()
        {
            IsDataLoaded = false;
            
            // The task is started and not awaited, so the constructor returns at once.
            System.Threading.Tasks.Task.Factory.StartNew(UpdateTree);
        }

        private void UpdateTree()
        {
            // The tree is built on the worker thread, and only the assignments that bindings read
            // are moved to the UI thread below.
            var applicationCategoryTreeModel = new ApplicationCategoryTreeModel(
                _applicationSettingsController,
                _viewLauncher.Value,
                _userId);

            InUiAsync(() =>
            {
                ApplicationCategoryTreeModel = applicationCategoryTreeModel;
                // Both setters are private and raise nothing, so the two explicit notifications
                // below are what update the bindings.
                IsDataLoaded = true;

                RaisePropertyChanged(nameof(IsDataLoaded));
                RaisePropertyChanged(nameof(ApplicationCategoryTreeModel));

                // All four commands are re-queried: add depends on IsDataLoaded, and edit and
                // remove depend on SelectedApplication, which reads through a tree that was null
                // until now.
                _addApplicationCommand.RaiseCanExecuteChanged();
                ((RelayCommand<string>)AddApplicationWithParameter).RaiseCanExecuteChanged();
                _editAppilcationRules.RaiseCanExecuteChanged();
                _removeApplicationCommand.RaiseCanExecuteChanged();
            });
        }

        ///<summary>
        ///Check whether the view model can handle navigation request.
        ///</summary>
        ///<param name="navigationContext">Navigation context.</param>
        ///<returns>True if the view model can handle navigation request, otherwise false.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for every navigation to the view
            // instead of creating a new one.
            return true;
        }

        ///<summary>
        ///This method is called when navigation is performed.
        ///</summary>
        ///<param name="navigationContext">Navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        ///<summary>
        ///This method is called when navigation is leaving view model.
        ///</summary>
        ///<param name="navigationContext">Navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // The usage-statistics reset warning is closed so that it does not stay open after the
            // page is left.
            ResetingOfUsageStatisticsWarning.Close();
        }

        public bool IsDataLoaded { get; private set; }

        public ApplicationCategoryTreeModel ApplicationCategoryTreeModel { get; private set; }

        public object SelectedApplication
        {
            // Null until the tree is loaded.
            get => ApplicationCategoryTreeModel?.SelectedApplication;

            set
            {
                // Assignments before loading are ignored, so no selection exists while the tree is
                // null.
                if (ApplicationCategoryTreeModel == null) return;

                // A value of any other type, or null, sets the tree's selection to null.
                ApplicationCategoryTreeModel.SelectedApplication = value as ApplicationItem;
                RaisePropertyChanged(nameof(SelectedApplication));
                _editAppilcationRules.RaiseCanExecuteChanged();
                _removeApplicationCommand.RaiseCanExecuteChanged();
            }
        }

        public ICommand AddApplication { get; private set; }

        public ICommand AddApplicationWithParameter { get; private set; }

        public ICommand RemoveApplication { get; private set; }

        public ICommand EditApplicationRules { get; private set; }

        public ResetingOfUsageStatisticsWarningViewModel ResetingOfUsageStatisticsWarning { get; private set; }

        /// <summary>
        /// The first read triggers the user preferences factory.
        /// </summary>
        public string ChooseFileDefaultFolder => _userPreferences.Value.ApplicationUsage.AddApplicationDefaultFolder;

        /// <summary>
        /// The controller decides the outcome. A failed add is only traced and changes nothing on
        /// screen. AlreadyExists selects the existing entry. NotAddedKLModule shows an error and
        /// leaves the selection as it was. Any result value not handled here throws.
        /// </summary>
        private void ProcessFile(string filePath)
        {
            // The settings for this user are fetched from the controller on each call; on a false
            // return addApplicationResult is never examined.
            if (!_applicationSettingsController.GetUserApplicationSettings(_userId).TryAddApplication(
                filePath, out var addedItem, out var addApplicationResult))
            {
                ParCtrlTrace.Tracer.TraceError($"ApplicationUsage: Can't add application {filePath}");
            }
            else
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Application added with Result = {addApplicationResult}, Name = {filePath}");

                switch (addApplicationResult)
                {
                    case AddApplicationResult.AlreadyExists:
                        // Assigning through SelectedApplication rather than the tree directly also
                        // refreshes the edit and remove commands.
                        SelectedApplication = ApplicationCategoryTreeModel.FindApplication(filePath);
                        break;
                    case AddApplicationResult.NotAddedKLModule:
                        _viewLauncher.Value.ShowParentalControlApplicationAddingErrorDialog();
                        break;
                    case AddApplicationResult.AddedNotCategorized:
                        // The tree model places the new item and returns it, and the returned item
                        // becomes the selection; an uncategorized item goes to the custom
                        // category.
                        SelectedApplication = ApplicationCategoryTreeModel.AddNewApplicationToCustomCategory(addedItem);
                        break;
                    case AddApplicationResult.AddedCategorized:
                        SelectedApplication = ApplicationCategoryTreeModel.AddNewApplicationToCategoriesTree(addedItem);
                        break;
                    default:
                        throw new UnexpectedValueException(addApplicationResult);
                }
            }
        }

        private bool CanRemoveSelectedApplication()
        {
            // A null selection, a non-ApplicationItem or an item whose CanBeDeleted is false keeps
            // Remove disabled.
            return SelectedApplication is ApplicationItem selectedItem &&
                   selectedItem.CanBeDeleted;
        }

        private void RemoveSelectedApplication()
        {
            // The CanExecute conditions are checked again, since Execute can be invoked without a
            // prior CanExecute call.
            if(!(SelectedApplication is ApplicationItem selectedItem) || 
               !selectedItem.CanBeDeleted)
            {
                return;
            }

            // Only CustomApplicationItem entries are removed from the tree; any other deletable
            // item returns with no change.
            if (!(selectedItem is CustomApplicationItem selectedCustomItem)) return;

            ApplicationCategoryTreeModel.RemoveCustomApplicationItem(selectedCustomItem);
            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Application removed: Name = {selectedCustomItem.Name}");
        }

        private bool CanEditSelectedApplicationRules()
        {
            // An item blocked by its category cannot have its own rules edited.
            return SelectedApplication is ApplicationItem selectedItem &&
                   !selectedItem.IsBlockedByCategory;
        }

        private void EditSelectedApplicationRules()
        {
            if (!(SelectedApplication is ApplicationItem selectedApplicationItem) ||
                selectedApplicationItem.IsBlockedByCategory) return;

            // Opens the restriction dialog for the selected item and this user.
            _viewLauncher.Value.ShowParentalControlApplicationUsageRestrictionDialog(selectedApplicationItem, _userId);
        }
    }
}
