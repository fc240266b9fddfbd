namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// Imported with "using static" by generated eka wrappers; the native functions they call by
    /// short name are the module class's (global using static Module1).
    /// </summary>
    internal static class EkaNativeFunctions
    {
    }
}
