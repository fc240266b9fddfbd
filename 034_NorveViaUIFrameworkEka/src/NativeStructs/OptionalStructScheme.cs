namespace NorveVia.UI.Framework.Eka.NativeStructs
{
    /// <summary>
    /// Names the layout of a native optional struct (a has-value flag beside the value) that the
    /// generated wrappers import as OSS. The reading and the comparing of such structs stay in
    /// the generated interop code (ReadOptional*, AreOptionalStructsEqual); no wrapper calls a
    /// member here.
    /// </summary>
    public static class OptionalStructScheme
    {
    }
}
