/*
 * Dialog view model that picks the group receiving either uncategorized or unknown applications,
 * depending on the dialog mode. The constructor builds the group tree once from a short-lived live
 * session, looks up the configured group in it, and treats no match as automatic selection.
 * Choosing a group or switching automatic selection writes the id into pending settings through
 * Configure. The Configured event re-evaluates CommitCommand, which is enabled only while settings
 * hold uncommitted changes. Commit commits, Cancel and closing discard, and once CloseWindowFlag
 * is set, selection changes no longer touch the settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.SelectGroupDialog
{
    // NorveVia.Kis.UI.Settings (a namespace) hides the facade's Settings here.
    using Settings = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings;
    /// <summary>
    /// Вью-модель для SelectGroupView
    /// Формат окна для выбора группы должен быть таким:
    /// - выбор между автоматической группировкой и ручной (radiobutton)
    /// </summary>
    public sealed class SelectGroupViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");

        private readonly ICommitableConfigurableValue<Settings> _settings;

        private GroupViewModel _selectedGroup;

        private bool _isAutomaticSelection;
        private bool _closeWindowFlag;
        private string _groupFilter;
        
        public SelectGroupViewModel(
            IApplicationControlSessionFactory appCtrlSessionFactory,
            ICommitableConfigurableValue<Settings> settings,
            SelectGroupDialogMode selectGroupDialogMode,
            bool isReadOnly,
            ProductType productType )
        {
            Guard.ArgumentIsNotNull( appCtrlSessionFactory, nameof( appCtrlSessionFactory ) );
            Guard.ArgumentIsNotNull( settings, nameof( settings ) );

            _settings = settings;
            // This handler is removed only in OnClosing.
            _settings.Configured += OnConfigured;

            ProductType = productType;
            SelectGroupDialogMode = selectGroupDialogMode;

            IsReadOnly = isReadOnly;
            IsKes = ProductType == ProductType.DaldarioEndpointSecurity;

            // The tree must exist before GetCurrentGroup, because that lookup searches it.
            GroupTreeModel = CreateAppGroupTree( appCtrlSessionFactory );

            _selectedGroup = GetCurrentGroup();
            // The field is set directly instead of through IsAutomaticSelection, so
            // ResetSelectedGroup does not run and no settings are written during construction.
            _isAutomaticSelection = SelectedGroup == null;

            CommitCommand = new DelegateCommand( Commit, CanCommit );
            CancelCommand = new DelegateCommand( Cancel );
            OnClosingCommand = new DelegateCommand( OnClosing );
        }

        public ProductType ProductType { get; private set; }

        public SelectGroupDialogMode SelectGroupDialogMode { get; private set; }

        public ITreeModel GroupTreeModel { get; private set; }

        public bool IsReadOnly { get; private set; }
        public bool IsKes { get; private set; }

        public ICommand CommitCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand OnClosingCommand { get; private set; }

        public GroupViewModel SelectedGroup
        {
            get => _selectedGroup;
            set
            {
                // The equality check skips both the settings write and the notification when the
                // same group is set again.
                if (_selectedGroup == value)
                {
                    return;
                }

                _selectedGroup = value;
                UpdateSelectedGroup();
                RaisePropertyChanged(nameof(SelectedGroup));
            }
        }

        public bool IsAutomaticSelection
        {
            get => _isAutomaticSelection;
            set
            {
                // There is no equality check, so setting the same value still reselects: setting
                // false while already false picks the configured group again, or else the first
                // one.
                _isAutomaticSelection = value;
                ResetSelectedGroup();
                RaisePropertyChanged(nameof(IsAutomaticSelection));
            }
        }

        public bool CloseWindowFlag
        {
            get => _closeWindowFlag;
            set
            {
                _closeWindowFlag = value;
                RaisePropertyChanged(nameof(CloseWindowFlag));
            }
        }

        public string GroupFilter
        {
            get => _groupFilter;
            set
            {
                _groupFilter = value;
                RaisePropertyChanged(nameof(GroupFilter));
            }
        }

        private bool CanCommit()
        {
            // Commit is enabled only while the settings hold pending changes, and OnConfigured
            // refreshes this check after each Configure.
            return _settings.HasChanges;
        }

        private void Commit()
        {
            if (_settings.HasChanges)
            {
                _settings.Commit();
            }

            // This raises a CloseWindowFlag change, and from now on UpdateSelectedGroup stops
            // writing to the settings.
            CloseWindowFlag = true;
        }

        private void Cancel()
        {
            if (_settings.HasChanges)
            {
                _settings.Discard();
            }

            CloseWindowFlag = true;
        }

        private void OnClosing()
        {
            // The handler is removed first, so CommitCommand is not refreshed for a closing
            // dialog.
            _settings.Configured -= OnConfigured;
            if (_settings.HasChanges)
            {
                _settings.Discard();
            }

            // The field is set without a PropertyChanged notification, unlike Commit and Cancel.
            _closeWindowFlag = true;
        }

        private GroupViewModel GetCurrentGroup()
        {
            // Only the uncategorized mode reads UncategorizedGroupId; every other mode reads
            // UnknownApplicationGroupId.
            var groupId = SelectGroupDialogMode == SelectGroupDialogMode.UncategorizedApplicationsGroup
                        ? _settings.Value.UncategorizedGroupId
                        : _settings.Value.UnknownApplicationGroupId;

            // Returns null when no group in the filtered tree has the configured id, which the
            // constructor treats as automatic selection.
            return GroupTreeModel.Flatten<GroupViewModel>().FirstOrDefault( vm => vm.Id == groupId );
        }

        private GroupViewModel GetFirstGroup()
        {
            // Takes the first group in flattened tree order, or null when the tree has no groups.
            return GroupTreeModel.Flatten<GroupViewModel>().FirstOrDefault();
        }

        private void UpdateSelectedGroup()
        {
            if( CloseWindowFlag )
                return;

            _settings.Configure( s =>
            {
                if( SelectGroupDialogMode == SelectGroupDialogMode.UncategorizedApplicationsGroup )
                {
                    // In uncategorized mode a null selection is written through and clears the id,
                    // while the other mode skips null, so automatic selection there keeps the
                    // previous unknown-application group id.
                    s.UncategorizedGroupId = SelectedGroup?.Id;
                    return;
                }

                if( SelectedGroup == null )
                {
                    Tracer.TraceInformation( "Selected Group is null. Skipping update of Unknown Application Group Id" );
                    return;
                }

                Tracer.TraceInformation( $"Unknown Application Group Id = {SelectedGroup.Id}" );
                s.UnknownApplicationGroupId = SelectedGroup.Id;
            } );
        }

        private void ResetSelectedGroup()
        {
            if (IsAutomaticSelection)
            {
                SelectedGroup = null;
            }
            else
            {
                // Manual selection keeps the configured group if it is in the tree, else falls
                // back to the first group, and stays null only for an empty tree.
                SelectedGroup = GetCurrentGroup() ?? GetFirstGroup();
            }
        }

        private ITreeModel CreateAppGroupTree( IApplicationControlSessionFactory appCtrlSessionFactory )
        {
            IList<Application> apps;
            // The session exists only to read the application list and is disposed before the tree
            // is built.
            using (var session = appCtrlSessionFactory.CreateLiveSession( new DummyCallback() ))
            {
                apps = session.GetApplications();
            }

            // Only group nodes that pass IsValidGroup become GroupViewModel items; all other
            // applications are dropped from the tree.
            return ApplicationTreeBuilder
                   .BuildApplicationTree( apps )
                   .SelectWhere<ApplicationWrapper, GroupViewModel>( applicationWrapper => new GroupViewModel( applicationWrapper ),
                   applicationWrapper => applicationWrapper.IsGroup && IsValidGroup( applicationWrapper ) );
        }

        private bool IsValidGroup( ApplicationWrapper group )
        {
            // Every group is valid for other product types; for this product only the three ids in
            // KesValidGroupIds are allowed.
            return ProductType != ProductType.DaldarioEndpointSecurity
                || IsKesValidGroup( group );
        }

        private static readonly ulong[] KesValidGroupIds =
        {
            HipsConstants.KLLowRestrictedGroupId,
            HipsConstants.KLHiRestrictedGroupId,
            HipsConstants.KLUntrustedGroupId
        };

        private static bool IsKesValidGroup( ApplicationWrapper group )
        {
            Tracer.TraceInformation( $"Check group id = {group.Id} for kes validity" );

            // This is a linear match against the three fixed group ids.
            return KesValidGroupIds.Any( id => id == group.Id );
        }

        /// <summary>
        /// The cast holds because the constructor always creates CommitCommand as a
        /// DelegateCommand.
        /// </summary>
        private void OnConfigured()
        {
            ((DelegateCommand)CommitCommand).RaiseCanExecuteChanged();
        }
    }
}
