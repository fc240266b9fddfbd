namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Conversions between the managed values of the generated struct wrappers and their native
    /// fields; the wrappers import it with using static.
    /// </summary>
    internal static class ValueMarshaller
    {
    }
}
