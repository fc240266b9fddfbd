namespace NorveVia.Platform.NativeInterop.Eka.Product.Core
{
    /// <summary>
    /// The severity of a product event, passed through as its native value (uint, as the other enums of
    /// the native interfaces). No caller names a value: the patch management report rows import it
    /// under an alias.
    /// </summary>
    public enum Severity : uint
    {
    }
}
