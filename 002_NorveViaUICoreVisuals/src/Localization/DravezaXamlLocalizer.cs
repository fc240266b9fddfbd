/*
 * Serves XAML resources for a scope, looking first in the external dictionary registered for that
 * scope. It falls back to the standard XAML localizer when there is no such dictionary or the key
 * is absent from it. The per-scope override provider is built once on first request and then
 * cached. The external dictionary itself is read only when a key is first looked up.
 */
using NorveVia.UI.Core.Visuals.ExternalResources;
using NorveVia.UI.Core.Visuals.Localization.Localizers;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using System;
using System.Collections.Concurrent;
using System.Windows;

namespace NorveVia.UI.Core.Visuals.Localization
{
    public class DravezaXamlLocalizer 
        : DravezaLocalizerBase
        , IXamlLocalizer
    {
        private readonly XamlLocalizer _defaultXamlLocalizer;
        /// <summary>
        /// Holds null for scopes that had no reader at first lookup. GetOrAdd keeps that null, so a
        /// reader added to the storage later is not seen by this instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, OverriddenResourceProvider?> _overriddenResources =
            new ConcurrentDictionary<string, OverriddenResourceProvider?>();

        public DravezaXamlLocalizer(LocalizerParameters parameters)
            : base(parameters.Scope)
        {
            _defaultXamlLocalizer = new XamlLocalizer(parameters);
        }

        public object GetResource(string key)
        {
            OverriddenResourceProvider? overriddenResourceProvider = GetOverriddenResourceProviderForScope(ScopeInfo.Scope);
            // A key whose value in the external dictionary is null counts as missing and goes to
            // the default localizer.
            return overriddenResourceProvider?.TryGet<object>(key, out var resource) == true
                ? resource
                : _defaultXamlLocalizer.GetResource(key);
        }

        private OverriddenResourceProvider? GetOverriddenResourceProviderForScope(string scope) =>
            _overriddenResources.GetOrAdd(scope, MakeOverriddenResourceProvider);

        private OverriddenResourceProvider? MakeOverriddenResourceProvider(string scope)
        {
            ExternalResourceDictionaryReader? resourceDictionaryReader = null;
            var result = ExternalResourceDictionaryStorage.ExternalStorage?.TryGetValue(scope, out resourceDictionaryReader);
            if (result != true)
                return null;

            return new OverriddenResourceProvider(resourceDictionaryReader!);
        }

        private class OverriddenResourceProvider
        {
            private readonly Lazy<ResourceDictionary?> _resourceDictionary;

            internal OverriddenResourceProvider(ExternalResourceDictionaryReader resourceDictionaryReader)
            {
                // Defers GetDictionary until the first TryGet. Whatever it returns, null included,
                // is kept by the Lazy for all later lookups.
                _resourceDictionary = new Lazy<ResourceDictionary?>(() => resourceDictionaryReader.GetDictionary());
            }

            public bool TryGet<T>(string key, out T resource)
            {
                var foundResource = _resourceDictionary.Value?[key];
                if (foundResource == null)
                {
                    resource = default!;
                    return false;
                }

                resource = (T)foundResource;
                return true;
            }
        }
    }
}
