/*
 * Internal sealed attribute holding one nullability flag byte, usable once on a class, struct,
 * method, interface or delegate, and not inherited.
 */
namespace System.Runtime.CompilerServices
{
  using System;

  [AttributeUsage(
    AttributeTargets.Class |
    AttributeTargets.Struct |
    AttributeTargets.Method |
    AttributeTargets.Interface |
    AttributeTargets.Delegate,
    AllowMultiple = false,
    Inherited = false)]
  sealed class NullableContextAttribute : Attribute
  {
    public readonly byte Flag;

    public NullableContextAttribute(byte a) => Flag = a;
  }
}
