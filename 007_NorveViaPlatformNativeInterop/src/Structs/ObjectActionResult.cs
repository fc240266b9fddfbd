namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The answers the ask-object alerts write to their request's ResultAction. The native values
    /// are not here: they follow the order the alerts name them.
    /// </summary>
    public enum ObjectActionResult : uint
    {
        ActionTimeZoneChanged,
        ActionIgnore,
        ActionAgreeDefaultOption,
        ActionGroupButton3,
    }
}
