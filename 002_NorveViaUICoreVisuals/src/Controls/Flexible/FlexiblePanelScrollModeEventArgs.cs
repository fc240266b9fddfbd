namespace NorveVia.UI.Core.Visuals.Controls.Flexible;

/// <summary>
/// Carries the scroll mode that a flexible panel switched to.
/// </summary>
public sealed class FlexiblePanelScrollModeEventArgs : EventArgs
{
    public FlexiblePanelScrollModeEventArgs(FlexiblePanelScrollMode scrollMode)
    {
        ScrollMode = scrollMode;
    }

    public FlexiblePanelScrollMode ScrollMode { get; }
}
