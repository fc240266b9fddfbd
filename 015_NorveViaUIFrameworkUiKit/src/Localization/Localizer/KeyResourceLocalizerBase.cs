using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// A localizer whose keys are resources of their own, named by the key in the folder of the
    /// scope (images, files).
    /// </summary>
    public abstract class KeyResourceLocalizerBase : LocalizerBase
    {
        protected KeyResourceLocalizerBase(LocalizerParameters parameters) : base(parameters)
        {
        }

        public override bool ContainsKey(string key) => key != null && Parameters.FindKeyResource(key) != null;

        public bool TryGetUri(string key, out Uri uri)
        {
            uri = key == null ? null : Parameters.FindKeyResource(key);
            return uri != null;
        }

        public Uri GetUri(string key) =>
            TryGetUri(key, out var uri)
                ? uri
                : OnFailure<Uri>(new LocException($"The resource '{key}' not found in scope '{ScopeInfo.Scope}'"), $"Missing resource {ScopeInfo.Scope}.{key}", null);

        public Stream GetStream(string key)
        {
            var uri = GetUri(key);
            return uri == null ? null : Parameters.ResourceProvider.Open(uri);
        }
    }
}
