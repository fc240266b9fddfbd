namespace NorveVia.UI.Core.Interactivity;

/// <summary>
/// Sets a switch value, asking the user first when the value needs confirmation.
/// </summary>
public interface ISwitchConfirmableSetter<T>
{
    void SetWithConfirmation(T value);

    /// <summary>
    /// <paramref name="onConfirmed"/> runs after the value is set, <paramref name="onCancelled"/>
    /// when the user declines.
    /// </summary>
    void SetWithConfirmation(T value, Action? onConfirmed, Action? onCancelled);
}
