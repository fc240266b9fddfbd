/*
 * Edits one device-control rule attribute, held in Item, and works mostly on its collection of
 * schedule-linked allowed operations. Commit and Cancel pass the result to the navigation
 * confirmation. Adding or editing an operation opens the schedule form through ShowSchedulesForm,
 * which runs the form on a settings transaction. When the form is confirmed, the transaction is
 * committed and the returned ScheduleViewModel goes to AddScheduleOperation or
 * EditScheduleOperation. Edit and Delete are enabled or disabled by which operations are checked,
 * so Activate subscribes to checked-state changes and Deactivate must remove that subscription.
 */
using NorveVia.Kes.UI.DeviceControl;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Context;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    public sealed class RuleAttributeEditViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// These are kept as DelegateCommand rather than ICommand so that RaiseCanExecuteChanged
        /// can be called when the checked operations change.
        /// </summary>
        private readonly DelegateCommand _editScheduledOperationsCommand;
        private readonly DelegateCommand _deleteScheduledOperationsCommand;

        /// <summary>
        /// This settings source is used to look up schedules, to create default allowed operations,
        /// and to open and commit the transaction each schedule form works on.
        /// </summary>
        private readonly IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> _settings;
        private readonly INavigationConfirmation _confirmation;
        private readonly IDeviceTypesNavigation _navigation;
        private readonly PrincipalsFactory _principalsFactory;

        public DeviceType DeviceType { get; }
        public RuleAttributeViewModel Item { get; }
        public bool IsNewItem { get; }

        public ICommand AddScheduledOperations { get; }
        public ICommand EditScheduledOperations => _editScheduledOperationsCommand;
        public ICommand DeleteScheduledOperations => _deleteScheduledOperationsCommand;

        public ICommand Commit { get; }
        public ICommand Cancel { get; }
        public InteractionRequest FailedToAddScheduleNotification { get; }

        /// <summary>
        /// The handler is attached only while the view model is active, so a matching detach in
        /// Deactivate is needed to stop the collection from calling back into it afterwards.
        /// </summary>
        void IActivationAware.Activate()
        {
            Item.AllowedOperations.CheckedStateChanged += OnAllowedOperationsCheckedStateChanged;
        }

        void IActivationAware.Deactivate()
        {
            Item.AllowedOperations.CheckedStateChanged -= OnAllowedOperationsCheckedStateChanged;
        }

        /// <summary>
        /// Both CanExecute methods read the checked state, so without this re-query the Edit and
        /// Delete buttons would keep a stale enabled state.
        /// </summary>
        private void OnAllowedOperationsCheckedStateChanged(
            object? sender,
            EventArgs e)
        {
            _editScheduledOperationsCommand.RaiseCanExecuteChanged();
            _deleteScheduledOperationsCommand.RaiseCanExecuteChanged();
        }

        [ExcludeFromCodeCoverage]
        private void OnCommit() => _confirmation.Confirm(Item);

        [ExcludeFromCodeCoverage]
        private void OnCancel() => _confirmation.Cancel();

        [ExcludeFromCodeCoverage]
        private void OnAddScheduledOperations()
        {
            ShowSchedulesForm(editSchedule: null, AddScheduleOperation);
        }

        /// <summary>
        /// Each schedule id may link to at most one allowed-operations entry. For example, if an
        /// entry already has ScheduleId 3 and the form returns schedule 3, nothing is added and the
        /// failure notification is raised.
        /// </summary>
        private void AddScheduleOperation(ScheduleViewModel scheduleViewModel)
        {
            if (Item.AllowedOperations.Any(
                operation => operation.ScheduleId == scheduleViewModel.Id))
            {
                Tracer.TraceInformation($"It is not possible to add operation linked with {scheduleViewModel.Id} schedule id. Operation with same schedule id already exist.");
                FailedToAddScheduleNotification.Raise();
                return;
            }

            Schedule schedule = scheduleViewModel.ToNativeSchedule();

            Tracer.TraceInformation($"Adding new {nameof(AllowedOperationsCollectionViewModel)} linked with {schedule.GetDescription()}");
            // A new entry starts from the schedule alone, with no operation flags carried over
            // from another entry.
            Item.AllowedOperations.Add(
                new ScheduledAllowedOperationsViewModel(schedule));
        }

        [ExcludeFromCodeCoverage]
        private void OnEditScheduledOperations()
        {
            // The command is enabled only when exactly one non-default entry is checked, so a
            // single checked item is expected here.
            var editOperation = Item.AllowedOperations.CheckedItems.GuardedSingle();
            Guard.Assert(!editOperation.IsDefaultSchedule, $"It is not possible to edit default schedule");

            var editSchedule = _settings.Value.GetSchedule(editOperation.ScheduleId).DeepCopy();
            ShowSchedulesForm(editSchedule, EditScheduleOperation);
        }

        private void EditScheduleOperation(ScheduleViewModel scheduleViewModel)
        {
            // The entry is found by schedule id, because ScheduleViewModel.Id is get-only and
            // comes from the schedule that was opened for editing.
            int index = Item.AllowedOperations.IndexOf(
                operation => operation.ScheduleId == scheduleViewModel.Id);

            // A negative index means no entry links to that id, so the error is logged and the
            // collection stays as it was.
            if (index < 0)
            {
                Tracer.TraceError($"Unexpectedly {nameof(Item.AllowedOperations)} does not contain operation with {scheduleViewModel.Id} schedule id");

                return;
            }

            Schedule schedule = scheduleViewModel.ToNativeSchedule();

            Tracer.TraceInformation($"Updating existing {nameof(AllowedOperationsCollectionViewModel)} operations linked with new {schedule.GetDescription()}");

            ScheduledAllowedOperationsViewModel allowedOperation = Item.AllowedOperations[index];

            // The existing entry is rebuilt from its native form so that its operation flags are
            // kept, while the schedule details come from the form.
            AllowedOperations allowedOperationNative = allowedOperation.ToNativeAllowedOperations();
            // schedule.Id equals scheduleViewModel.Id, which is the id just matched, so the entry
            // stays linked to the same schedule.
            allowedOperationNative.ScheduleId = schedule.Id;

            Item.AllowedOperations[index] = new ScheduledAllowedOperationsViewModel(allowedOperationNative, schedule);
        }

        [ExcludeFromCodeCoverage]
        private bool CanExecuteEditScheduledOperations()
        {
            // These are the same conditions OnEditScheduledOperations asserts: one checked entry,
            // and not the default schedule.
            return Item.AllowedOperations.IsSingleItemSelected && !Item.AllowedOperations.IsDefaultScheduleSelected;
        }

        [ExcludeFromCodeCoverage]
        private void OnDeleteScheduledOperations()
        {
            // Every checked entry is removed. The CanExecute check keeps the default-schedule
            // entry out of the selection, which RuleAttributeViewModel.IsValid needs.
            Item.AllowedOperations.RemoveAll(item => item.IsChecked);
        }

        [ExcludeFromCodeCoverage]
        private bool CanExecuteDeleteScheduledOperations()
        {
            return !Item.AllowedOperations.IsDefaultScheduleSelected && Item.AllowedOperations.CheckedItems.Any();
        }

        /// <summary>
        /// editSchedule is null when adding and holds the schedule when editing. onConfirmed runs
        /// only after the form is confirmed with a non-null schedule.
        /// </summary>
        private void ShowSchedulesForm(Schedule? editSchedule, Action<ScheduleViewModel> onConfirmed)
        {
            // Use transactional Settings to isolate Settings edit inside schedule form (otherwise chaning OperationsGroup settings at same time) and avoid
            // any potential intermediate updates that may occur.
            var childSettings = _settings.BeginTransaction();
            _navigation.SchedulesEdit(childSettings, editSchedule)
                .OnConfirmed<ScheduleViewModel>(
                    scheduleVm =>
                    {
                        // The commit happens before the null check, so settings changes made
                        // inside the form are kept even when no schedule comes back.
                        _settings.CommitTransaction(childSettings);

                        onConfirmed.ArgumentIsNotNull();

                        if (scheduleVm == null)
                        {
                            Tracer.TraceError("No schedule selected");

                            return;
                        }

                        onConfirmed(scheduleVm);
                    });
        }

        /// <summary>
        /// The fresh attribute has priority 0, one everyone principal and one default
        /// allowed-operations entry, and it is wrapped against the current settings value.
        /// </summary>
        private RuleAttributeViewModel CreateNewItem(DeviceType deviceType)
        {
            Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute attribute = new() { RulePriority = 0u };

            attribute.Principals.Add(_principalsFactory.CreateEveryOne());
            attribute.AllowedOperations.Add(_settings.Value.CreateDefaultAllowedOperations());

            return new RuleAttributeViewModel(attribute, deviceType, _settings.Value);
        }

    }
}
