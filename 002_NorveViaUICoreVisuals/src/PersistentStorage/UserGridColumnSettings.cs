/*
 * Holds one grid column's saved layout: display position, width and visibility. Clone copies all
 * three value-type fields into a new instance.
 */
namespace NorveVia.UI.Core.Visuals.PersistentStorage;

public class UserGridColumnSettings
{
    public int DisplayIndex { get; set; }
    public int Width        { get; set; }
    public bool IsVisible   { get; set; }

    public UserGridColumnSettings Clone()
    {
        return new UserGridColumnSettings { DisplayIndex = DisplayIndex, Width = Width, IsVisible = IsVisible };
    }
}
