/*
 * Declares keyboard focus contracts: a controller that sets or clears focus, a callback that
 * receives each created controller, notifications for gaining and losing focus, and a
 * rectangle-or-ellipse visual choice.
 */
namespace NorveVia.UI.Framework.UiKit.Input.Focus;

public enum FocusVisualType
{
    Rectangle,
    Ellipse,
}

public interface IKeyboardFocusController
{
    void SetFocus();

    void ClearFocus();
}

public interface IKeyboardFocusControllerHandler
{
    void OnControllerCreated(IKeyboardFocusController controller);
}

public interface IKeyboardFocusEventsHandler
{
    void OnGotKeyboardFocus();
    void OnLostKeyboardFocus();
}
