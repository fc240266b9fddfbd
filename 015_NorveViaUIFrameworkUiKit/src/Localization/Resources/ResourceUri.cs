/*
 * Pairs an absolute and a relative Uri as one immutable value, so two instances with the same pair
 * act as equal keys in hash-based collections.
 */
namespace NorveVia.UI.Framework.UiKit.Localization.Resources
{
    using System;

    public sealed class ResourceUri : IEquatable<ResourceUri>
    {
        public ResourceUri(Uri absoluteUri, Uri relativeUri)
        {
            this.AbsoluteUri = absoluteUri;
            this.RelativeUri = relativeUri;
        }

        public Uri AbsoluteUri { get; }
        public Uri RelativeUri { get; }

        public bool Equals(ResourceUri other)
        {
            // Equality needs both Uris to match, and a null argument gives false; the hash code
            // combines the same two parts, so equal instances hash alike.
            return other != null && this.AbsoluteUri.Equals(other.AbsoluteUri) && this.RelativeUri.Equals(other.RelativeUri);
        }

        public override bool Equals(object other) => other is ResourceUri r && this.Equals(r);
        public override int GetHashCode() => HashCode.Combine(this.AbsoluteUri, this.RelativeUri);
        public override string ToString() => $"AbsoluteUri:{this.AbsoluteUri}; RelativeUri:{this.RelativeUri}";
    }
}
