/*
 * Declares attribute types under the names the C# language uses for nullable annotations and ref
 * safety rules. They are internal, so they stay private to this assembly. Each one only stores the
 * constructor argument in a public readonly field. All three are tagged with the local
 * EmbeddedAttribute marker.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Marker attribute with no members, applied to each attribute type declared below.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
namespace System.Runtime.CompilerServices
{
    [CompilerGenerated]
    [Microsoft.CodeAnalysis.Embedded]
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
                     AllowMultiple = false,
                     Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// Holds one flag byte per annotated position; never null after construction because both
        /// constructors assign it.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps the single byte in a one-element array, e.g. NullableAttribute(2) yields
        /// NullableFlags = {2}, so readers always deal with an array.
        /// </summary>
        public NullableAttribute (byte e) => NullableFlags = new byte[] {e};
        /// <summary>
        /// Stores the caller's array reference itself, so later writes to that array are visible
        /// through NullableFlags.
        /// </summary>
        public NullableAttribute (byte[] e) => NullableFlags = e;
    }

    [CompilerGenerated]
    [Microsoft.CodeAnalysis.Embedded]
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate,
                     AllowMultiple = false,
                     Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// One flag for the whole annotated class, struct, method, interface or delegate.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute (byte e) => Flag = e;
    }

    [CompilerGenerated]
    [Microsoft.CodeAnalysis.Embedded]
    [AttributeUsage (AttributeTargets.Module,
                     AllowMultiple = false,
                     Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// AttributeUsage limits this to the module, so there is at most one Version per module.
        /// </summary>
        public readonly int Version;

        public RefSafetyRulesAttribute (int e) => this.Version = e;
    }
}
