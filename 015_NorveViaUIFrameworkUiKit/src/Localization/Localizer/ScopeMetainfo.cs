using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// The scope a localizer serves and the scope it falls back to for keys the scope lacks.
    /// Every scope falls back to <see cref="CommonScope"/>, which falls back to itself.
    /// </summary>
    public sealed class ScopeMetainfo : IEquatable<ScopeMetainfo>
    {
        public const string CommonScope = "Common";

        public ScopeMetainfo(string scope, string fallbackScope = CommonScope)
        {
            Scope = scope ?? string.Empty;
            FallbackScope = fallbackScope ?? Scope;
        }

        public string Scope { get; }

        public string FallbackScope { get; }

        public bool Equals(ScopeMetainfo other) =>
            other != null
            && string.Equals(Scope, other.Scope, StringComparison.OrdinalIgnoreCase)
            && string.Equals(FallbackScope, other.FallbackScope, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => Equals(obj as ScopeMetainfo);

        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Scope);

        public override string ToString() => Scope;
    }
}
