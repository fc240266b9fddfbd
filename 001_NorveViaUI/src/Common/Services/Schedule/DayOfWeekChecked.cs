/*
 * Presents one day of the week as a checkbox flag that holds no state of its own: IsChecked reads
 * and writes that day straight on the shared TaskSchedule.
 */
using System;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Common.Services.Schedule;

public class DayOfWeekChecked : BaseViewModel
{
    private readonly TaskSchedule _taskSchedule;

    public DayOfWeekChecked(TaskSchedule taskSchedule, DayOfWeek dayOfWeek)
    {
        _taskSchedule = taskSchedule;
        DayOfWeek = dayOfWeek;
    }

    public DayOfWeek DayOfWeek { get; set; }

    public bool IsChecked
    {
        get => _taskSchedule.GetDayOfWeekIsActive(DayOfWeek);
        set => _taskSchedule.ChangeDayOfWeek(DayOfWeek, value);
    }
}
