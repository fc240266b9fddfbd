/*
 * View model for one severity bucket of security issues, exposing a tri-state selection over the
 * issues it holds. The constructor copies the given sequence into an observable collection.
 * IsSelected computes its value from the issues' flags on every read, and writing it sets one flag
 * on all of them. Activate subscribes to each issue's PropertyChanged so any change re-raises
 * IsSelected, and Deactivate unsubscribes. Issues added to the collection after Activate are not
 * subscribed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel
{
    /// <summary>
    /// Class for processing grouping logic.
    /// </summary>
    public sealed class SecurityIssuesGroup : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Creates instance of the <see cref="SecurityIssuesGroup" />.
        /// </summary>
        public SecurityIssuesGroup( SecurityIssueSeverity severity, IEnumerable<SecurityIssue> securityIssues ) : base( "PrivacyProtection" )
        {
            Guard.ArgumentIsNotNull( securityIssues );

            Severity = severity;
            // The sequence is copied once here, so later changes to the caller's source do not
            // reach this group.
            SecurityIssues = new ObservableCollection<SecurityIssue>( securityIssues );
        }

        /// <summary>
        /// Get security issue severity.
        /// </summary>
        public SecurityIssueSeverity Severity { get; private set; }

        /// <summary>
        /// Get security issues.
        /// </summary>
        public ObservableCollection<SecurityIssue> SecurityIssues { get; private set; }

        /// <summary>
        /// Is security issues selected.
        /// </summary>
        public bool? IsSelected
        {
            get
            {
                // For example, with 3 issues, 0 selected gives false, 3 gives true, and 1 or 2
                // gives null, the indeterminate state. An empty group gives false because the zero
                // case is matched first.
                var issuesCount = SecurityIssues.Count( securityIssue => securityIssue.IsSelected );
                return issuesCount switch
                       {
                           0                     => false,
                           var val when val == SecurityIssues.Count => true,
                           _ => null
                       };
            }
            set
            {
                // Assigning null, as a three-state checkbox does when cycling to indeterminate,
                // clears every issue, so the getter then reads false rather than null.
                var selectedValue = value ?? false;
                foreach ( var securityIssue in SecurityIssues )
                {
                    securityIssue.IsSelected = selectedValue;
                }

                // The event is raised explicitly so bindings refresh even while the group is
                // inactive and no issue handler is attached.
                RaisePropertyChanged( nameof( IsSelected ) );
            }
        }

        ///<inheritdoc/>
        public void Activate()
        {
            foreach ( var securityIssue in SecurityIssues )
            {
                securityIssue.PropertyChanged += SecurityIssuePropertyChanged;
            }
        }

        ///<inheritdoc/>
        public void Deactivate()
        {
            foreach ( var securityIssue in SecurityIssues )
            {
                securityIssue.PropertyChanged -= SecurityIssuePropertyChanged;
            }
        }

        ///<inheritdoc/>
        public override string ToString()
            => $"{nameof( SecurityIssuesGroup )}(Severity={Severity}, IsSelected={IsSelected}, Count={SecurityIssues.Count})";

        /// <summary>
        /// This handler responds to every property name, not only IsSelected, so any change to an
        /// issue makes bindings re-read the group state.
        /// </summary>
        private void SecurityIssuePropertyChanged( object? sender, PropertyChangedEventArgs e )
            => RaisePropertyChanged( nameof( IsSelected ) );
    }
}
