/*
 * Presents the web-control schedules held in the settings as a checkable list and drives adding,
 * editing, cloning and deleting them. OnLoadedSettings rebuilds the list from Settings.Schedules
 * on the UI thread. Changes to an item's IsChecked flow through OnScheduleItemPropertyChanged,
 * which refreshes the tri-state IsAllItemsChecked and whether delete is available. Add, edit and
 * clone open the schedule editor through the view launcher, each with a fresh transaction. Delete
 * removes checked, non-system schedules from both the settings and the list.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.WebControl;
using NorveVia.Kes.UI.WebControl.Service;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

public class ScheduleListViewModel : WebControlSettingsPageBaseViewModel
{
    private readonly IWebControlViewLauncher _viewLauncher;
    private readonly DelegateCommand _editScheduleCommand;
    private readonly DelegateCommand _deleteSelectedSchedulesCommand;
    private readonly DelegateCommand _cloneSchedulesCommand;

    private ScheduleItemViewModel _selectedSchedule;
    /// <summary>
    /// Id given to a cloned schedule before it is handed to the editor, replacing the id copied
    /// from its source.
    /// </summary>
    private const uint NewScheduleId = uint.MaxValue;

    public ScheduleListViewModel(
        ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Settings> settings,
        IWebControlViewLauncher viewLauncher,
        NorveVia.UI.Common.Services.BackNavigationService backNavigationService)
        : base(backNavigationService, settings)
    {
        this._viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

        this.Schedules = new ItemsCollection<ScheduleItemViewModel>();
        this.Schedules.ItemPropertyChanged += this.OnScheduleItemPropertyChanged;

        this.AddScheduleCommand = new DelegateCommand(this.AddSchedule);
        // Edit and clone depend only on SelectedSchedule, so the SelectedSchedule setter
        // re-queries both commands whenever the selection changes.
        this._editScheduleCommand = new DelegateCommand(() => this.EditSchedule(this.SelectedSchedule), () => this.SelectedSchedule != null);
        // Delete is enabled only when at least one checked item is not a system schedule, so
        // checked system schedules alone never enable it.
        this._deleteSelectedSchedulesCommand = new DelegateCommand(this.DeleteSelectedSchedules, () => this.Schedules.Any(sch => sch.IsChecked && !sch.IsSystem));
        this._cloneSchedulesCommand = new DelegateCommand(() => this.CloneSchedule(this.SelectedSchedule), () => this.SelectedSchedule != null);
    }

    public ItemsCollection<ScheduleItemViewModel> Schedules { get; }

    /// <summary>
    /// Tri-state header check. It is true when every item is checked, null when some are checked
    /// and some are not, and false when the list is empty or nothing is checked. For example, three
    /// items with one checked give null.
    /// </summary>
    public bool? IsAllItemsChecked
    {
        get
        {
            if (this.Schedules.Count > 0)
            {
                if (this.Schedules.All(i => i.IsChecked))
                {
                    return true;
                }
                if (this.Schedules.Any(i => i.IsChecked) && this.Schedules.Any(i => !i.IsChecked))
                {
                    return null;
                }
            }

            return false;
        }
        set
        {
            var isChecked = value ?? false;
            // A null value unchecks all items. Per-item change events are suppressed, so the
            // handler does not fire once per item, and the notifications are raised once below
            // instead.
            this.Schedules.ActionWithSuppressItemPropertyChangedEvent(i => i.IsChecked = isChecked);
            this.RaisePropertyChanged(nameof(this.IsAllItemsChecked));
            this._deleteSelectedSchedulesCommand.RaiseCanExecuteChanged();
        }
    }

    public ScheduleItemViewModel SelectedSchedule
    {
        get => this._selectedSchedule;
        set
        {
            if (!ReferenceEquals(this._selectedSchedule, value))
            {
                this._selectedSchedule = value;
                this.RaisePropertyChanged(nameof(this.SelectedSchedule));
                this.RaisePropertyChanged(nameof(this.IsAllItemsChecked));
                this._editScheduleCommand.RaiseCanExecuteChanged();
                this._cloneSchedulesCommand.RaiseCanExecuteChanged();
            }
        }
    }

    public ICommand AddScheduleCommand { get; }

    public ICommand CloneScheduleCommand => this._cloneSchedulesCommand;

    public ICommand EditScheduleCommand => this._editScheduleCommand;

    public ICommand DeleteSelectedSchedulesCommand => this._deleteSelectedSchedulesCommand;

    protected override void OnLoadedSettings()
    {
        Executers.InUiSync(() =>
        {
            // Clearing before AddRange makes a reload replace the list rather than append
            // duplicates.
            this.Schedules.Clear();
            this.Schedules.AddRange(this.Settings.Schedules.Value.Select(sch => new ScheduleItemViewModel(sch)));
        });
    }

    private void OnScheduleItemPropertyChanged(object? sender, ItemPropertyChangedEventArgs<ScheduleItemViewModel> e)
    {
        Guard.ArgumentIsNotNull(sender);
        Guard.ArgumentIsNotNull(e);

        if (e.PropertyName == nameof(ScheduleItemViewModel.IsChecked))
        {
            this.RaisePropertyChanged(nameof(this.IsAllItemsChecked));
            this._deleteSelectedSchedulesCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Passes null in place of a schedule, where edit and clone pass an existing or cloned one.
    /// </summary>
    private void AddSchedule() => this._viewLauncher.EditSchedule(this.BeginTransaction(), null, this);

    private void EditSchedule(ScheduleItemViewModel scheduleViewModel)
    {
        Guard.ArgumentIsNotNull(scheduleViewModel);

        // The editor is given the settings object matched by id, not the item view model. If the
        // id is no longer in the settings, nothing opens.
        var schedule = this.Settings.Schedules.Value.FirstOrDefault(sch => sch.Id == scheduleViewModel.Id);
        if (schedule != null)
        {
            this._viewLauncher.EditSchedule(this.BeginTransaction(), schedule, this);
        }
    }

    private void DeleteSelectedSchedules()
    {
        // Delete from settings
        var deletingScheduleIds = this.Schedules.Where(sch => sch.IsChecked && !sch.IsSystem).Select(sch => sch.Id).ToHashSet();
        // The ids are gathered into a hash set before any removal, because removing the items from
        // the view would lose their checked state.
        this.ModifySettings(s => s.Schedules.Value.RemoveAll(sch => deletingScheduleIds.Contains(sch.Id)));

        // Delete from view
        this.Schedules.RemoveAll(sch => sch.IsChecked && !sch.IsSystem);
        // The count of checked items has changed, so both the header state and delete's
        // availability are refreshed. Once every checked, non-system item is gone, delete becomes
        // disabled.
        this.RaisePropertyChanged(nameof(this.IsAllItemsChecked));
        this._deleteSelectedSchedulesCommand.RaiseCanExecuteChanged();
    }

    private void CloneSchedule(ScheduleItemViewModel scheduleViewModel)
    {
        Guard.ArgumentIsNotNull(scheduleViewModel);

        var schedule = this.Settings.Schedules.Value.FirstOrDefault(sch => sch.Id == scheduleViewModel.Id);
        if (schedule != null)
        {
            // Works on the result of Clone() rather than the stored instance. For example, a
            // schedule named "Weekdays" reaches the editor as "Weekdays - Copy" with id
            // NewScheduleId.
            schedule = schedule.Clone();
            schedule.Name += " - Copy";
            schedule.Id = NewScheduleId;
            this._viewLauncher.EditSchedule(this.BeginTransaction(), schedule, this);
        }
    }
}
