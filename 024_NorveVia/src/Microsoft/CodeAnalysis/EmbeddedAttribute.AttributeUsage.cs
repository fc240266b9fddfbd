namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Indicates that type and all its members should be embedded into assembly that references it.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
