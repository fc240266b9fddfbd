namespace System.Runtime.CompilerServices
{
    using System;

    // This class shouldn't be used directly, but its presence is required for compiler to enable nullable reference types 
    // https://devblogs.microsoft.com/premier-developer/nullable-reference-types-internals-and-implementation/

    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Property
        | AttributeTargets.Field
        | AttributeTargets.Event
        | AttributeTargets.Parameter
        | AttributeTargets.ReturnValue
        | AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// The compiler writes one flag for each type position; the single-byte constructor holds
        /// one value for the whole type.
        /// </summary>
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte value)
        {
            NullableFlags = new[] { value };
        }

        /// <summary>
        /// The array form is used when positions in a generic or array type have different
        /// nullability, in the order the compiler emits them.
        /// </summary>
        public NullableAttribute(byte[] value)
        {
            NullableFlags = value;
        }
    }

    // This class shouldn't be used directly, but its presence is required for compiler to enable nullable reference types 
    // https://devblogs.microsoft.com/premier-developer/nullable-reference-types-internals-and-implementation/

    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Method
        | AttributeTargets.Interface
        | AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// This is the default nullability for members in scope, so NullableAttribute only needs to
        /// appear where a member differs from it.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte value)
        {
            Flag = value;
        }
    }
}
