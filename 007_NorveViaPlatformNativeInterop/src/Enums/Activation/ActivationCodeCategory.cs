namespace NorveVia.Platform.NativeInterop.Enums.Activation;

/// <summary>
/// The category the native code checker puts an activation code in; the members are those the
/// activation chat names (no file gives a value).
/// </summary>
public enum ActivationCodeCategory : uint
{
    Unknown = 0,
    Invalid = 1,
}
