namespace NorveVia.Platform.NativeInterop.Eka.UiSettings;

/// <summary>
/// Auto is 2; the values must match the native side.
/// </summary>
public enum PageAnimationStates : uint
{
    Disabled,
    Enabled,
    Auto,
    // Ltr is the name the UI's page animation code uses; its value continues after Auto.
    Ltr
}
