using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NorveVia.UI
{
    /// <summary>
    /// Compares objects by identity, whatever their Equals and GetHashCode say; as an
    /// IEqualityComparer of object it serves any reference type's dictionary or set. Its callers in
    /// several namespaces under NorveVia.UI import none in common, so it stands here.
    /// </summary>
    public sealed class IdentityEqualityComparer : IEqualityComparer<object>
    {
        public new bool Equals(object x, object y) => ReferenceEquals(x, y);

        public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
    }
}
