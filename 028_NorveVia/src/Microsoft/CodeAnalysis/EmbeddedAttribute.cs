namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Indicates the attributed type is to be synthesized in user code.
    /// </summary>
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
}
