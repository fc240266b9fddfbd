/*
 * Declares, for internal use, the attribute types the C# compiler recognizes by name to record
 * nullable annotation context, per-type nullability flags and the ref safety rules version.
 */
namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Method | System.AttributeTargets.Interface | System.AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : System.Attribute
    {
        /// <summary>
        /// A single byte stored as the default for the annotated declaration's contents.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte flag) => Flag = flag;
    }

    [System.AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : System.Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// The single-flag form stores a one-element array, so NullableFlags is always read as an
        /// array.
        /// </summary>
        public NullableAttribute(byte flag) => NullableFlags = new byte[] { flag };
        public NullableAttribute(byte[] flags) => NullableFlags = flags;
    }

    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : System.Attribute
    {
        /// <summary>
        /// Holds the ref safety rules version number passed to the constructor.
        /// </summary>
        public readonly int Version;

        public RefSafetyRulesAttribute(int version) => Version = version;
    }
}
