namespace System.Runtime.CompilerServices
{
    /// <summary>Records the nullability of the annotated element for the compiler.</summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// One flag per type position in the annotated signature; a single byte applies to all
        /// positions.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>Initializes the attribute with a single <see cref="byte"/>.</summary>
        public NullableAttribute(byte a) =>
            NullableFlags = new byte[] { a };

        /// <summary>Initializes the attribute with the specified <see cref="byte"/> array.</summary>
        public NullableAttribute(byte[] a) =>
            NullableFlags = a;
    }

    /// <summary>Specifies the default nullable context used within the metadata context of the declaration.</summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Default nullability for members of the annotated declaration that carry no
        /// NullableAttribute of their own.
        /// </summary>
        public readonly byte Flag;

        /// <summary>Initializes the attribute with the <see cref="byte"/>.</summary>
        public NullableContextAttribute(byte a) =>
            Flag = a;
    }
}
