/*
 * Internal sealed attribute carrying a byte array of nullability flags, usable once per class,
 * property, field, event, parameter, return value or generic parameter.
 */
namespace System.Runtime.CompilerServices
{
  using System;

  [AttributeUsage(
    AttributeTargets.Class |
    AttributeTargets.Property |
    AttributeTargets.Field |
    AttributeTargets.Event |
    AttributeTargets.Parameter |
    AttributeTargets.ReturnValue |
    AttributeTargets.GenericParameter,
    AllowMultiple = false,
    Inherited = false)]
  sealed class NullableAttribute : Attribute
  {
    public readonly byte[] NullableFlags;

    /// <summary>
    /// A single flag is wrapped in a one-element array.
    /// </summary>
    public NullableAttribute(byte a) => NullableFlags = new[] { a };

    public NullableAttribute(byte[] a) => NullableFlags = a;
  }
}
