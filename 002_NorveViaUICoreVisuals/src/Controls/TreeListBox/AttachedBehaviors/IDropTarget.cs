/*
 * Receiver of a dropped item of type T; contravariance lets it accept derived types.
 */
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.AttachedBehaviors;

public interface IDropTarget<in T>
{
    void Drop(T draggable);
}
