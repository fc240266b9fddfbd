/*
 * Declares an internal attribute that stores flags as a byte array and may be applied once per
 * target. The single-byte constructor wraps its value in a one-element array.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte value) => NullableFlags = new byte[1] { value };

        public NullableAttribute(byte[] value) => NullableFlags = value;
    }
}
