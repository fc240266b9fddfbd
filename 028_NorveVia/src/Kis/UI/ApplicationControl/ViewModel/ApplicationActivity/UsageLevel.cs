namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;

/// <summary>
/// Values of the application usage level.
/// </summary>
public enum UsageLevel
{
    /// <summary>
    /// Ordered from none to most, so numeric comparison follows usage level, for example High (3)
    /// above Low (1).
    /// </summary>
    Unused = 0,
    Low = 1,
    Medium = 2,
    High = 3
}
