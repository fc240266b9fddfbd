using System.Runtime.CompilerServices;

namespace NorveVia.UI.Core;

/// <summary>
/// Compares by reference, whatever Equals the objects override, so each instance counts on its own.
/// As an IEqualityComparer&lt;object&gt; it serves any reference type (the interface is contravariant).
/// </summary>
public sealed class IdentityEqualityComparer : IEqualityComparer<object>
{
    public new bool Equals(object x, object y) => ReferenceEquals(x, y);

    public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
}
