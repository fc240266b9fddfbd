/*
 * Base view model for a dialog that lists preset exclusion groups and reports which entries the
 * user switched on. The constructor loads presets once from the provider and hands them to the
 * derived GetExclusionPresets. After a derived class calls SubscribeOnPropertyChange, child
 * Enabled changes maintain a selection list, and that list drives HasChanges and the Commit
 * command. Commit and Cancel both end in OnCommited; Cancel passes an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public abstract
    class ExclusionsPresetListViewModelBase
        : BaseViewModel
    {
        public abstract bool IsTrustedApps { get; }

        protected ExclusionsPresetListViewModelBase(
            IPresetExclusionsProvider exclusionsProvider)
            : base("Settings")
        {
            _presetExclusionsProvider = Guard.EnsureArgumentIsNotNull(exclusionsProvider);

            Commit = new ObservableCommand(CommitHandler, () => HasChanges);
            Cancel = new DelegateCommand(CancelHandler);
            _selectedExclusionItems = [];
            // GetExclusionPresets runs from this base constructor, before any derived constructor
            // body, so overrides cannot rely on fields the derived constructor sets.
            ExclusionGroups = GetExclusionGroups();
        }

        public ICommand Commit
        {
            get;
        }

        public ICommand Cancel
        {
            get;
        }

        public event Action<IEnumerable<ExclusionPresetListItem>> OnCommited;

        public IEnumerable<ExclusionPresetListItem> ExclusionGroups
        {
            get;
        }

        public bool HasChanges
        {
            get => _hasChanges;
            set
            {
                _hasChanges = value;
                RaisePropertyChanged(nameof(HasChanges));
            }
        }

        protected void SubscribeOnPropertyChange()
        {
            // Only child entries are subscribed, not the groups, so a group toggle is seen through
            // each child's own Enabled notification.
            ExclusionGroups.SelectMany(g => g.Exclusions)
                .ForEach((g => g.PropertyChanged += ExclusionChangedHandler));
        }

        protected abstract IEnumerable<ExclusionPresetListItem> GetExclusionPresets(Exclusions exclusions);

        private void CancelHandler()
        {
            OnCommited?.Invoke(Enumerable.Empty<ExclusionPresetListItem>());
        }

        private void CommitHandler()
        {
            // Passes the live selection list itself, not a copy.
            OnCommited?.Invoke(_selectedExclusionItems);
        }

        private IEnumerable<ExclusionPresetListItem> GetExclusionGroups()
        {
            var groupsPtr = new Exclusions();

            // If the provider fails, the error is logged and the dialog shows no groups.
            if (!_presetExclusionsProvider.GetPresetExclusions(ref groupsPtr))
            {
                Tracer.TraceError("Unable to get exclusions preset");
                return [];
            }

            return GetExclusionPresets(groupsPtr);
        }

        private void ExclusionChangedHandler(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is not ExclusionPresetListItem item ||
                e.PropertyName != nameof(ExclusionPresetListItem.Enabled))
            {
                return;
            }

            if (item.Enabled is true)
            {
                // The Contains check keeps each item listed once when it repeats an Enabled true
                // notification, for instance when its group's setter sets it again.
                if (!_selectedExclusionItems.Contains(item))
                {
                    _selectedExclusionItems.Add(item);
                }
            }
            else
            {
                _selectedExclusionItems.Remove(item);
            }

            // Example: enabling two entries and then disabling one leaves a count of 1, so
            // HasChanges stays true.
            HasChanges = _selectedExclusionItems.Count > 0;
        }

        private readonly IPresetExclusionsProvider _presetExclusionsProvider;

        private readonly List<ExclusionPresetListItem> _selectedExclusionItems;

        private bool _hasChanges;
    }
}
