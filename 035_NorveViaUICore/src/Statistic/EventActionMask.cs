namespace NorveVia.UI.Core.Statistic;

/// <summary>
///     Specifies actions for event
/// </summary>
[Flags]
public enum EventActionMask
{
    /// <summary>
    ///     Nothing selected
    /// </summary>
    None = 0,

    /// <summary>
    ///     Item shown (Bit mask)
    /// </summary>
    Shown = 1,

    /// <summary>
    ///     Action on object (Bit mask)
    /// </summary>
    Action = 2,

    /// <summary>
    ///     Switched on (Bit mask)
    /// </summary>
    SwitchedOn = 4,

    /// <summary>
    ///     Switched off (Bit mask)
    /// </summary>
    SwitchedOff = 8,

    /// <summary>
    ///     Started (Bit mask)
    /// </summary>
    Started = (1 << 4) | 1,

    /// <summary>
    ///     Finished (Bit mask)
    /// </summary>
    Finished = (1 << 4) | 2,

    /// <summary>
    ///     Stopped (Bit mask)
    /// </summary>
    Stopped = (1 << 4) | 4,

    /// <summary>
    ///     Item set (Bit mask)
    /// </summary>
    Set = (1 << 4) | 8,

    /// <summary>
    ///     Action with IPM (Bit mask)
    /// </summary>
    IpmAction = (1 << 5) | 1,

    /// <summary>
    ///     Paused (Bit mask)
    /// </summary>
    Paused = (1 << 5) | 2,

    /// <summary>
    ///     Resumed (Bit mask)
    /// </summary>
    Resumed = (1 << 5) | 4,

    /// <summary>
    ///     Back to previous page (Bit mask)
    /// </summary>
    BrowseBack = (1 << 5) | 8,

    /// <summary>
    ///     Apply changes (Bit mask)
    /// </summary>
    Apply = (1 << 6) | 1,

    /// <summary>
    ///     Closed (Bit mask)
    /// </summary>
    Closed = (1 << 6) | 2,

    /// <summary>
    ///     Charged error (Bit mask)
    /// </summary>
    ErrorShown = (1 << 6) | 4,

    /// <summary>
    ///     Click event (Bit mask)
    /// </summary>
    Clicked = (1 << 6) | 8
}
