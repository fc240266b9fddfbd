/*
 * Holds the device-control schedules for editing against a configurable settings value. The
 * constructor builds the list from the schedules in the settings and records a starting state,
 * List or Edit (when a schedule to edit is passed), as _confirmState. Add, Edit and Copy put a
 * working ScheduleViewModel into EditItem and switch ListState. Commit writes EditItem back
 * through ApplyChanges, and Cancel drops it. In the starting state, both commands hand off to the
 * navigation confirmation; in any other state they return to the starting state. The list's
 * selection drives EditItem only between Activate and Deactivate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.ScheduledTasks.ViewModel.Extensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class SchedulesViewModel : BaseViewModel, IActivationAware
    {
        public enum SchedulesListState
        {
            List,
            Add,
            Edit
        }

        private SchedulesListState _listState;
        /// <summary>
        /// Fixed at construction to the initial state. It is the state in which Commit and Cancel
        /// end the whole view through _confirmation rather than going back a step.
        /// </summary>
        private readonly SchedulesListState _confirmState;


        private readonly DelegateCommand _editCommand;
        private readonly DelegateCommand _deleteCommand;
        private readonly DelegateCommand _copyCommand;
        private readonly DelegateCommand _commitCommand;

        private ScheduleViewModel? _editItem;

        private readonly SelectableItemItemsCollection<ScheduleViewModel> _collection;
        private readonly IConfigurableValue<Settings> _settings;
        private readonly INavigationConfirmation _confirmation;

        public SchedulesViewModel(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation, Schedule? scheduleToEdit = null)
            : base("DeviceControl")
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(confirmation);
            _settings = settings;
            _confirmation = confirmation;

            // Built once from the settings. After that, only Delete and ApplyChanges keep it in
            // step with the settings.
            _collection = new (settings.Value.Schedules.Value.Select(s => new ScheduleViewModel(s)));
            if (scheduleToEdit != null)
            {
                EditItem = new ScheduleViewModel(scheduleToEdit) { IsChecked = true };
                // Starting in Edit means a single Commit both applies the schedule and confirms
                // it.
                _listState = _confirmState = SchedulesListState.Edit;
            }
            else
            {
                _listState = _confirmState = SchedulesListState.List;
            }

            Tracer.TraceInformation($"Confirm state: {_confirmState}");

            AddCommand = new DelegateCommand(() =>
            {
                // The new schedule reaches the settings only on Commit, where ApplyChanges inserts
                // it because its Id is not yet there.
                var newSchedule = _settings.Value.CreateNewSchedule();

                EditItem = new ScheduleViewModel(newSchedule) { IsChecked = true};
                ListState = SchedulesListState.Add;
            });

            _editCommand = new DelegateCommand(() =>
            {
                // Edit works on whatever Clone returns, so the list item is replaced only when
                // ApplyChanges runs.
                EditItem = (ScheduleViewModel)EditItem!.Clone();
                ListState = SchedulesListState.Edit;
            }, () => EditItem != null && !EditItem.IsReadOnly());

            _deleteCommand = new DelegateCommand(() =>
            {
                // Looks up the native schedule by the Id of EditItem. The can-execute check
                // guarantees EditItem is set and not read-only here.
                var scheduleToDelete = _settings.Value.Schedules.Value.GuardedSingle(s => s.Id == EditItem.Id);

                _settings.Configure(s => s.Schedules.Value.Remove(scheduleToDelete));
                _collection.Remove(EditItem);
            }, () => EditItem != null && !EditItem.IsReadOnly());

            _copyCommand = new DelegateCommand(() =>
            {
                // The copy goes through the native form. The state is Edit, not Add, but
                // ApplyChanges still inserts the copy when its Id is absent.
                EditItem = new ScheduleViewModel(_settings.Value.CopySchedule(EditItem.EnsureArgumentIsNotNull().ToNativeSchedule()) );

                ListState = SchedulesListState.Edit;
            }, () => EditItem != null);

            _commitCommand = new DelegateCommand(() =>
            {
                // Only Edit and Add carry pending changes. In List, Commit just confirms the item
                // that is selected.
                if (ListState.In(SchedulesListState.Edit, SchedulesListState.Add))
                {
                    ApplyChanges();
                }

                // Example: opened without a schedule, so the starting state is List. Add then
                // Commit applies the new schedule and returns to List; a second Commit confirms
                // it.
                if (ListState == _confirmState)
                {
                    _confirmation.Confirm(EditItem);
                }
                else
                {
                    ListState = _confirmState;
                }
            }, () => EditItem != null);

            CancelCommand = new DelegateCommand(() =>
            {
                if (ListState == _confirmState)
                {
                    _confirmation.Cancel();
                }
                else
                {
                    // Discards the working item and shows the selected row again. Nothing was
                    // written to the settings, because writes happen only in ApplyChanges.
                    EditItem = _collection.SelectedItem ;
                    ListState = _confirmState;
                }
            });
        }

        public ICollection<ScheduleViewModel> Items => _collection;

        public ScheduleViewModel? EditItem
        {
            get => _editItem;
            private set
            {
                _editItem = value;
                RaisePropertyChanged(nameof(EditItem));

                // The commands' can-execute checks read EditItem; they are not yet created when
                // the constructor sets the schedule to edit.
                _editCommand?.RaiseCanExecuteChanged();
                _deleteCommand?.RaiseCanExecuteChanged();
                _copyCommand?.RaiseCanExecuteChanged();
                _commitCommand?.RaiseCanExecuteChanged();
            }
        }

        public SchedulesListState ListState
        {
            get => _listState;
            private set
            {
                // Setting the same state again neither traces nor notifies.
                if (_listState == value)
                {
                    return;
                }

                _listState = value;
                Tracer.TraceInformation($"Setting new list state {_listState}");

                RaisePropertyChanged(nameof(ListState));
            }
        }

        public ICommand AddCommand { get; }

        public ICommand EditCommand => _editCommand;

        public ICommand DeleteCommand => _deleteCommand;

        public ICommand CopyCommand => _copyCommand;

        public ICommand CommitCommand => _commitCommand;

        public ICommand CancelCommand { get; }

        private void ApplyChanges()
        {
            var updatedSchedule = EditItem
                .EnsureArgumentIsNotNull()
                .ToNativeSchedule();

            _settings.Configure(s =>
            {
                // Matching by Id and assigning at that index keeps the schedule's position. A
                // schedule with an unknown Id is appended at the end.
                var indexOf = s.Schedules.Value.IndexOf(item => item.Id == updatedSchedule.Id);
                if (indexOf < 0)
                {
                    Tracer.TraceInformation($"No schedule with {updatedSchedule.Id} found. Inserting new schedule {updatedSchedule.GetDescription()}");

                    s.Schedules.Value.Add(updatedSchedule);
                }
                else
                {
                    Tracer.TraceInformation($"Updating existing {s.Schedules.Value[indexOf].GetDescription()} on {updatedSchedule.GetDescription()}");

                    s.Schedules.Value[indexOf] = updatedSchedule;
                }
            });

            // Applies the same Id rule to the view-model list. For example, a committed copy with
            // a new Id is added, while an edited clone with an existing Id takes that row's place.
            var currentIndex = _collection.IndexOf(s => s.Id == EditItem.Id);
            // The committed item is marked checked, the same way new and edited items are when
            // they are created.
            EditItem.IsChecked = true;
            if (currentIndex < 0)
            {
                _collection.Add(EditItem);
            }
            else
            {
                _collection[currentIndex] = EditItem;
            }
        }

        void IActivationAware.Activate()
        {
            // While the view is inactive, selection changes leave EditItem alone.
            _collection.SelectedItemChanged += OnSelectedItemChanged;
        }

        void IActivationAware.Deactivate()
        {
            _collection.SelectedItemChanged -= OnSelectedItemChanged;
        }

        private void OnSelectedItemChanged(object? sender, EventArgs e)
        {
            // Selecting a row makes it the EditItem, so Edit, Delete, Copy and Commit act on that
            // row.
            EditItem = _collection.SelectedItem;

            RaisePropertyChanged(nameof(EditItem));

            _editCommand.RaiseCanExecuteChanged();
            _deleteCommand.RaiseCanExecuteChanged();
            _copyCommand.RaiseCanExecuteChanged();
            _commitCommand.RaiseCanExecuteChanged();
        }
    }
}
