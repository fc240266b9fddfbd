/*
 * Internal attributes that record nullable reference annotations for the C# nullable feature;
 * EditorBrowsable(Never) hides them from IntelliSense.
 */
using System.ComponentModel;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
                    AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
                    AllowMultiple = false, Inherited = false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// One flag per type position; the single-byte constructor wraps its value in a one-element
        /// array, while the array constructor keeps the caller's array as given.
        /// </summary>
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte nullableFlags) => NullableFlags = new[] { nullableFlags };
        public NullableAttribute(byte[] nullableFlags) => NullableFlags = nullableFlags;
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate,
                    AllowMultiple = false, Inherited = false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Default flag for members inside the annotated type or method that carry no
        /// NullableAttribute of their own.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte flag) => Flag = flag;
    }
}
