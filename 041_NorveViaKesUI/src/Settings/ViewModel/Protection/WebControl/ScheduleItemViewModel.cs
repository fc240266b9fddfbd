/*
 * View-model entry for one schedule, copying its name and id and marking the schedule with id 0 as
 * the system one.
 */
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

public class ScheduleItemViewModel : CheckableListItemBase
{
    #region Constructors and destructors

    public ScheduleItemViewModel(Schedule schedule)
    {
        Guard.ArgumentIsNotNull(schedule);

        this.Name = schedule.Name;
        this.Id = schedule.Id;
        // An id of zero is what identifies the system schedule.
        this.IsSystem = schedule.Id == 0;
    }

    #endregion

    #region Public properties

    public string Name { get; }

    public uint Id { get; }

    public bool IsSystem { get; }


    #endregion

    #region Public methods

    /// <summary>
    /// Schedule entries never fail validation.
    /// </summary>
    public override bool IsValid() => true;


    #endregion
}
