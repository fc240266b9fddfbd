namespace NorveVia.UI.Core.Visuals.Controls.PopupWindow;

public enum PopupWindowKind
{
    /// <summary>
    /// Explicit values; keep them stable if they are stored or compared as numbers.
    /// </summary>
    None = 0,
    Alert = 1,
    Balloon = 2,
    UiCustomNotification = 3,
    Custom = 4,
    SetPositionOnly = 5,
    // Used by the remote control detection popup with no value given: the next free value.
    KlNotifier = 6,
    // Used by the compromised bank card notifications with no value given: the next free value.
    FigleafNotify = 7,
    // Used by the Ksde alert window with no value given: the next free value; it is placed as an alert.
    ClickableCard = 8
}
