/*
 * Three internal, sealed attributes that only hold values passed to their constructors: a
 * byte-array of nullable flags, a single context flag byte, and a module-level integer version.
 * None of them reads or checks its value; each exposes it as a public readonly field set once in
 * the constructor, and AttributeUsage allows one instance per target with no inheritance.
 */
namespace System.Runtime.CompilerServices
{
    using System;

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field |
                    AttributeTargets.GenericParameter |
                    AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
                    AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly Byte[] NullableFlags;

        /// <summary>
        /// Wraps the single byte in a one-element array, so NullableFlags has the same array shape
        /// whichever constructor is used.
        /// </summary>
        public NullableAttribute(Byte nullableFlag)
        {
            this.NullableFlags = new Byte[] {
                                                nullableFlag
                                            };
        }

        public NullableAttribute(Byte[] nullableFlags)
        {
            // Stores the caller's array reference as given, so a null argument leaves
            // NullableFlags null.
            this.NullableFlags = nullableFlags;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Event | AttributeTargets.Interface |
                    AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly Byte Flag;

        public NullableContextAttribute(Byte flag)
        {
            this.Flag = flag;
        }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly Int32 Version;

        /// <summary>
        /// The version is stored as passed, with no range check.
        /// </summary>
        public RefSafetyRulesAttribute(Int32 version)
        {
            this.Version = version;
        }
    }
}
