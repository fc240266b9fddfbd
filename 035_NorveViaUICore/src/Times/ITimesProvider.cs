/*
 * Gives a TimeSpan for a TimeId and raises an event naming the TimeId that changed.
 */
using System;

namespace NorveVia.UI.Core.Times;

public interface ITimesProvider
{
    event Action<TimeId>? TimeChanged;

    TimeSpan GetTimeSpan(TimeId timeId);
}
