/*
 * Scroll mode for flexible panels; Unset is the zero default, apart from Enabled and Disabled.
 */
namespace NorveVia.UI.Core.Visuals.Controls.Flexible;

public enum FlexiblePanelScrollMode
{
    Unset,
    Enabled,
    Disabled
}
