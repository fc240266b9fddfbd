namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The buttons of a confirmation dialog: yes and no, with or without cancel.
/// </summary>
public enum InteractivityDialogType
{
    YesNoCancel,
    YesNo,
}
