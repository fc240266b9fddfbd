/*
 * Supplies the setup UI's string, image and XAML localizers, all backed by IBackendSupport. Any
 * other requested type is handled by the base factory. String lookups go straight to the backend's
 * Localize. XAML lookups first check resource dictionaries loaded from "*.style" files in a
 * "dictionaries" subfolder of each backend resource path, matched to the localizer's scope by file
 * name. If no override matches, they fall back to the default XamlLocalizer. The override table is
 * built on the first lookup and cached, and each scope's files are parsed only when that scope is
 * first asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Xml;

using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;

using NorveVia.UI.Core.Log;

namespace NorveVia.Setup.UI.Services.Localization
{
    internal class SetupLocalizerFactory : LocalizerFactory
    {
        #region Constructors

        /// <summary>
        /// support and the path provider are checked for null because every localizer this factory
        /// creates is handed them; localizerParameterFactory goes to the base unchecked here.
        /// </summary>
        public SetupLocalizerFactory(IBackendSupport support, LocalizerParameterFactory localizerParameterFactory, IOverriddenResourcesPathProvider overriddenResourcesPathProvider) 
            : base(localizerParameterFactory)
        {
            Guard.ArgumentIsNotNull(support);
            Guard.ArgumentIsNotNull(overriddenResourcesPathProvider);

            _support = support;
            _overriddenResourcesPathProvider = overriddenResourcesPathProvider;
        }

        #endregion

        /// <summary>
        /// The requested type is compared by exact equality, so only these three interface types
        /// are intercepted; any other type, including a derived interface, is passed to the base
        /// factory.
        /// </summary>
        protected override ILocalizer CreateLocalizer(LocalizerParameters parameters, Type type)
        {
            Guard.ArgumentIsNotNull(type);

            if (type == typeof(IStringLocalizer))
            {
                return new SetupStringLocalizer(_support, parameters);
            }

            if (type == typeof(IImageLocalizer))
            {
                return new SetupImageLocalizer(_support, parameters);
            }

            if (type == typeof(IXamlLocalizer))
            {
                return new SetupXamlLocalizer(_support, _overriddenResourcesPathProvider, parameters);
            }

            return base.CreateLocalizer(parameters, type);
        }

        private readonly IBackendSupport _support;
        private readonly IOverriddenResourcesPathProvider _overriddenResourcesPathProvider;
    }

    /// <summary>
    /// For each resource path this yields exactly one override folder, e.g. "res" gives
    /// "res\dictionaries".
    /// </summary>
    internal class SetupOverriddenResourcesPathProvider : IOverriddenResourcesPathProvider
    {
        #region Methods

        public ICollection<string> GetPaths(string resourcesPath)
        {
            return new[] { Path.Combine(resourcesPath, OverriddenResourceSubdirectory) };
        }

        #endregion

        #region Fields

        private const string OverriddenResourceSubdirectory = "dictionaries";

        #endregion
    }

    /// <summary>
    /// Delegates lookups to the backend and keeps no cache of its own, which is why ResetCache does
    /// nothing.
    /// </summary>
    internal class SetupStringLocalizer : IStringLocalizer
    {
        #region Constructors

        internal SetupStringLocalizer(IBackendSupport services, LocalizerParameters parameters)
        {
            Guard.ArgumentIsNotNull(services);
            Guard.ArgumentIsNotNull(parameters);
            _support = services;
            ScopeInfo = parameters.Scope;
        }

        #endregion

        #region Public methods

        public void ResetCache()
        {
            // Not needed
        }

        #endregion

        #region ILocalizer

        public ScopeMetainfo ScopeInfo { get; }

        /// <summary>
        /// Key lookup and enumeration throw, so callers can only use the GetString overloads that
        /// delegate to the backend.
        /// </summary>
        public bool ContainsKey(string key)
        {
            throw new NotSupportedException();
        }

        public IList<string> GetKeys()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IStringLocalizer

        /// <summary>
        ///     Get localizedString
        /// </summary>
        public string GetString(string key, IStringParamResolver paramResolver, IStringLocalizerOption option)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        ///     Get localizedString
        /// </summary>
        public string GetString(string key, IStringLocalizerOption option = null)
        {
            return _support.Localize(key);
        }

        /// <summary>
        /// Parameter values are turned into strings before being passed to the backend: {"count":
        /// 3, "name": null} becomes {"count": "3", "name": ""}. A null parameters dictionary throws
        /// from ToDictionary.
        /// </summary>
        public string GetString(string key, IDictionary<string, object> parameters, IStringLocalizerOption option = null)
        {
            return _support.Localize(key, parameters.ToDictionary(p => p.Key, p => p.Value?.ToString() ?? string.Empty));
        }

        #endregion

        private readonly IBackendSupport _support;
    }

    /// <summary>
    /// Overrides for the scope take priority; the wrapped XamlLocalizer is the fallback and the
    /// only part that caches resources of its own.
    /// </summary>
    public class SetupXamlLocalizer : IXamlLocalizer
    {
        #region Constructors

        public SetupXamlLocalizer(IBackendSupport support, IOverriddenResourcesPathProvider overriddenResourcesPathProvider, LocalizerParameters parameters)
        {
            ScopeInfo = parameters.Scope;
            _support = support;
            _defaultXamlLocalizer = new XamlLocalizer(parameters);
            _overriddenResourcesPathProvider = overriddenResourcesPathProvider;            
            // This scope name selects the override group; it is lowercased on lookup to match the
            // lowercased file-name keys.
            _scope = parameters.Scope.Scope;
        }

        #endregion

        #region Public methods

        public object GetResource(string key)
        {
            // A key that is absent from the override files, or that is mapped to null there, falls
            // through to the default localizer.
            var overriddenResourceDictionary = GetOverriddenResourceProviderForScope(_scope);
            object overriddenResource;
            if (overriddenResourceDictionary != null && overriddenResourceDictionary.TryGet(key, out overriddenResource))
            {
                return overriddenResource;
            }

            return _defaultXamlLocalizer.GetResource(key);
        }

        #endregion

        #region IXamlLocalizer

        public ScopeMetainfo ScopeInfo { get; }

        public void ResetCache()
        {
            _defaultXamlLocalizer.ResetCache();
        }

        public bool ContainsKey(string key)
        {
            throw new NotSupportedException();
        }

        public IList<string> GetKeys()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Private helpers

        // Инициализация информации о переопределнных ресурсах
        private IDictionary<string, Lazy<OverriddenResourceDictionary>> LoadOverridenResources()
        {
            // The pipeline maps every backend resource path to its override folders and drops
            // duplicate folders. It collects the *.style files and groups them by lowercase file
            // name without extension. For example, "a\dictionaries\Main.style" and
            // "b\dictionaries\main.style" both land under "main". Each group is wrapped in a Lazy
            // so its XAML is parsed only on first use.
            return _support.GetResourcesPaths()
                .SelectMany(_overriddenResourcesPathProvider.GetPaths) // Получить из конфигурации путь к папке с переопределнными ресурсами для текущего ресурсного файла
                .Distinct()
                .SelectMany(FindOverriddenResources)                   // Получить файлы со словарями ресурсов по найденному ранее пути
                .GroupBy(r => Path.GetFileNameWithoutExtension(r).ToLowerInvariant())
                .ToDictionary(g => g.Key.ToLowerInvariant(),           // Собрать словари по скоупам (ключ глобального словаря ресурсов для ресурсного файла)
                              g => new Lazy<OverriddenResourceDictionary>(() => MakeOverriddenResourceProvider(g.ToArray())));
        }

        // Получение словаря с переопределенными ресурсами для заданного скоупа
        private OverriddenResourceDictionary GetOverriddenResourceProviderForScope(string scope)
        {
            Lazy<OverriddenResourceDictionary> overriddenResourceProviderLazy;
            // If the scope has no style file, TryGetValue leaves the Lazy null, so this returns
            // null and GetResource uses the default localizer.
            OverridenResources.TryGetValue(scope.ToLowerInvariant(), out overriddenResourceProviderLazy);
            return overriddenResourceProviderLazy?.Value;
        }
        
        private IEnumerable<string> FindOverriddenResources(string path)
        {
            try
            {
                // A missing folder or one that cannot be read yields no files. The error is only
                // traced, so other folders are still scanned.
                if (Directory.Exists(path))
                    return Directory.GetFiles(path, "*.style", SearchOption.TopDirectoryOnly);
            }
            catch (Exception e)
            {
                _tracer.TraceError($"Can't inspect directory '{path}' on overridden resources.\n{e}");
            }

            return Enumerable.Empty<string>();
        }

        private OverriddenResourceDictionary MakeOverriddenResourceProvider(ICollection<string> paths)
        {
            _tracer.TraceInformation("Found overridden resources:\n" + string.Join("\n", paths));

            return new OverriddenResourceDictionary(paths);
        }

        #endregion

        #region Private fields

        /// <summary>
        /// The override table is built on the first access rather than in the constructor, so a
        /// localizer that is never asked for a resource does not touch the disk.
        /// </summary>
        private IDictionary<string, Lazy<OverriddenResourceDictionary>> OverridenResources
            => LazyInitializer.EnsureInitialized(ref _overridenResources, LoadOverridenResources);

        private IDictionary<string, Lazy<OverriddenResourceDictionary>> _overridenResources;
        private readonly IBackendSupport _support;
        private readonly XamlLocalizer _defaultXamlLocalizer;
        private readonly IOverriddenResourcesPathProvider _overriddenResourcesPathProvider;
        private readonly string _scope;
        private readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

        #endregion

        #region OverriddenResourceDictionary class

        private class OverriddenResourceDictionary
        {
            public OverriddenResourceDictionary(IEnumerable<string> dictionariesPaths)
            {
                Guard.ArgumentIsNotNull(dictionariesPaths, "dictionariesPaths");

                // Files that have vanished since the scan are skipped. So is any file whose root
                // element is not a ResourceDictionary, because LoadResources returns null for it.
                var resources = dictionariesPaths.Select(p => Path.GetFullPath(p))
                                                 .Where(p => File.Exists(p))
                                                 .Select(LoadResources)
                                                 .Where(r => r != null)
                                                 .ToArray();

                // The first loaded dictionary becomes the root, and the rest are added as merged
                // dictionaries in reverse. WPF searches merged dictionaries last-added first, so
                // with files A, B and C the lookup order is A, then B, then C.
                if (resources.Length > 0)
                {
                    _resources = resources[0];
                    for (var i = resources.Length - 1; i > 0; --i)
                        _resources.MergedDictionaries.Add(resources[i]);
                }
            }

            #region Methods

            /// <summary>
            ///     Get Resource
            /// </summary>
            /// <param name="key">Resource's key</param>
            /// <param name="resource">Found resource's</param>
            public bool TryGet<T>(string key, out T resource)
            {
                // _resources stays null when no file loaded, and the indexer returns null for an
                // unknown key; both cases report not found.
                var res = _resources == null ? null : _resources[key];
                if (res == null)
                {
                    resource = default(T);
                    return false;
                }

                // The stored object is cast directly, so requesting a T that does not match the
                // resource's type throws InvalidCastException.
                resource = (T)res;
                return true;
            }

            #endregion

            #region Private helpers

            private ResourceDictionary LoadResources(string path)
            {
                // FileShare.ReadWrite lets the style file be read even while another process holds
                // it open for writing.
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var reader = XmlReader.Create(fs);
                    return XamlReader.Load(reader) as ResourceDictionary;
                }
            }

            #endregion

            #region Private fields

            private readonly ResourceDictionary _resources;

            #endregion
        }

        #endregion Overridden Resource Dictionary
    }
}
