/*
 * Places where a notification's action can sit: right, left or bottom.
 */
namespace NorveVia.UI.Core.Visuals.Controls.Notification;

public enum ActionLocation
{
    Right,
    Left,
    Bottom
}
