using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// The cache key of a localizer: its scope, without regard to case, and its requested type.
    /// </summary>
    public readonly struct LocalizerKey : IEquatable<LocalizerKey>
    {
        public LocalizerKey(string scope, Type type)
        {
            Scope = scope ?? string.Empty;
            Type = type;
        }

        public string Scope { get; }

        public Type Type { get; }

        public bool Equals(LocalizerKey other) => string.Equals(Scope, other.Scope, StringComparison.OrdinalIgnoreCase) && Type == other.Type;

        public override bool Equals(object obj) => obj is LocalizerKey other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(StringComparer.OrdinalIgnoreCase.GetHashCode(Scope), Type);
    }
}
