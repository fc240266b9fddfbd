/*
 * Side where an icon is placed, left or right; Left is default.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public enum IconLocation
{
    Left,
    Right
}
