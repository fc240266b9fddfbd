/*
 * Base view model for the privacy cleaner pages. It builds a two-level tree: the cleaner service's
 * issues grouped by severity, highest first, with each group wrapping its issues. Activate wires
 * each group's change notification to refresh IsIssueSelected and to mark settings as changed,
 * then activates the groups. Deactivate undoes this at most once per activation, guarded by a
 * flag, and is also called when navigating away. Derived classes read IsSettingsChanged to learn
 * whether any group has reported a change.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel
{
    /// <summary>
    /// Class for data binding with <see cref="View.PreviewingSettingsToRestorePage"/> page.
    /// </summary>
    public abstract class SecurityIssuesTreeModel : BaseViewModel, IActivationAware, INavigationAware
    {
        #region field

        private bool _isSettingsChanged;
        private readonly PrivacyCleanerService _privacyCleanerService;
        private bool _wasDeactivate;

        #endregion

        /// <summary>
        /// Creates instance of the <see cref="SecurityIssuesTreeModel"/>.
        /// </summary>
        public SecurityIssuesTreeModel( PrivacyCleanerService privacyCleanerService ) : base( "PrivacyProtection" )
        {
            _privacyCleanerService = privacyCleanerService;
            // The groups are built once and materialized with ToArray, so the tree is fixed for
            // this instance's lifetime. Ordering uses the numeric order of the severity enum.
            Roots = _privacyCleanerService.Issues.GroupBy( securityIssue => securityIssue.Severity )
                .Select( group => new SecurityIssuesGroup( group.Key, group ) )
                .OrderByDescending( group => group.Severity ).ToArray();

            Tracer.TraceInformation( $"privacy cleaner {( _privacyCleanerService.IsRollback ? "restore " : string.Empty )} issues count: {Roots.Count()}, completed:  {_privacyCleanerService.IsCompleted}" );
        }

        /// <summary>
        /// Get tree model.
        /// </summary>
        public IEnumerable<SecurityIssuesGroup> Roots { get; }

        ///<inheritdoc />
        public virtual void Activate()
        {
            // Activate and Deactivate must alternate, because the handlers here are added
            // unconditionally and a second Activate would attach them twice.
            foreach ( var root in Roots )
            {
                root.PropertyChanged += SecurityIssueGroupPropertyChanged;
                root.PropertyChanged += SettingsChanged;
                root.Activate();
            }

            // Clearing the flag re-arms Deactivate, so the next call, whether explicit or from
            // OnNavigatedFrom, detaches again.
            _wasDeactivate = false;
        }

        ///<inheritdoc />
        public virtual void Deactivate()
        {
            // This guard stops a second detach when both an explicit Deactivate and
            // OnNavigatedFrom occur after one Activate.
            if ( !_wasDeactivate )
            {
                foreach ( var root in Roots )
                {
                    root.PropertyChanged -= SecurityIssueGroupPropertyChanged;
                    root.PropertyChanged -= SettingsChanged;
                    root.Deactivate();
                }

                _wasDeactivate = true;
            }
        }

        ///<inheritdoc />
        public virtual void OnNavigatedTo( NavigationContext navigationContext )
        {
            Tracer.TraceInformation( $"navigation to { GetType().FullName}" );
        }

        ///<inheritdoc />
        public virtual bool IsNavigationTarget( NavigationContext navigationContext ) => true;

        ///<inheritdoc />
        public virtual void OnNavigatedFrom( NavigationContext navigationContext ) => Deactivate();

        /// <summary>
        /// Checks if issue has been selected.
        /// </summary>
        public bool IsIssueSelected => _privacyCleanerService.Issues.Any( issues => issues.IsSelected );

        /// <summary>
        /// Checks if settings has been changed.
        /// </summary>
        protected bool IsSettingsChanged
        {
            get => _isSettingsChanged;
            // The setter is protected so only derived pages can set or reset the flag; nothing in
            // this class clears it once it is true.
            set => SetProperty( ref _isSettingsChanged, value );
        }

        private void SecurityIssueGroupPropertyChanged( object? sender, PropertyChangedEventArgs e )
        {
            // IsIssueSelected queries the service's full issue list, so each group notification
            // triggers a fresh Any over all issues.
            RaisePropertyChanged( nameof( IsIssueSelected ) );
        }

        private void SettingsChanged( object? sender, PropertyChangedEventArgs e )
        {
            // Any notification from a group counts, whatever property it names, and the selection
            // is not compared with its starting state.
            IsSettingsChanged = true;
        }
    }
}
