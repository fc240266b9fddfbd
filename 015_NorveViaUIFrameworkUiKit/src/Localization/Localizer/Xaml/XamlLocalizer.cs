using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml
{
    /// <summary>
    /// Loads the scope's resource dictionary when first asked: compiled dictionaries (BAML) from
    /// the assembly that holds them, loose XAML by parsing it.
    /// </summary>
    public class XamlLocalizer : LocalizerBase, IXamlLocalizer
    {
        private Lazy<ResourceDictionary> _dictionary;

        public XamlLocalizer(LocalizerParameters parameters) : base(parameters)
        {
            _dictionary = new Lazy<ResourceDictionary>(Load);
        }

        public override bool ContainsKey(string key) => key != null && _dictionary.Value.Contains(key);

        public override IList<string> GetKeys() => _dictionary.Value.Keys.OfType<string>().ToList();

        public override void ResetCache() => _dictionary = new Lazy<ResourceDictionary>(Load);

        public object GetResource(string key) =>
            ContainsKey(key)
                ? _dictionary.Value[key]
                : OnFailure<object>(new LocException($"The resource '{key}' not found in scope '{ScopeInfo.Scope}'"), $"Missing XAML resource {ScopeInfo.Scope}.{key}", null);

        private ResourceDictionary Load()
        {
            var uri = Parameters.FindScopeResource();
            if (uri == null)
            {
                return OnFailure(new LocException($"The dictionary of scope '{ScopeInfo.Scope}' not found"), $"Missing scope {ScopeInfo.Scope}", new ResourceDictionary());
            }

            if (uri.Scheme == "pack")
            {
                return new ResourceDictionary { Source = new Uri(Path.ChangeExtension(uri.ToString(), ".xaml")) };
            }

            using var stream = Parameters.ResourceProvider.Open(uri);
            return (ResourceDictionary)XamlReader.Load(stream);
        }
    }
}
