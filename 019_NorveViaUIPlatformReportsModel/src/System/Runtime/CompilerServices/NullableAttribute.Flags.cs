namespace System.Runtime.CompilerServices;

/// <summary>
/// The other half of the reports model's own nullable marker: the flags its two constructors store,
/// one per type component, in order.
/// </summary>
sealed partial class NullableAttribute
{
	public readonly byte[] NullableFlags;
}
