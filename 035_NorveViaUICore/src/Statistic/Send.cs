namespace NorveVia.UI.Core.Statistic;

/// <summary>
/// How a statistic is sent. Automatically is the default value, 0.
/// </summary>
public enum Send
{
    Automatically,
    ManualAll,
    ManualShow,
    ManualClick
}
