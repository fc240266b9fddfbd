/*
 * Declares an attribute that holds a byte array of nullable flags, filled from either constructor.
 */
namespace System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
sealed partial class NullableAttribute : Attribute
{
	public NullableAttribute(byte b)
	{
		// A single byte is wrapped into a one-element array.
		NullableFlags = new[] { b };
	}

	public NullableAttribute(byte[] b)
	{
		// The array is stored as given, not copied.
		NullableFlags = b;
	}
}
