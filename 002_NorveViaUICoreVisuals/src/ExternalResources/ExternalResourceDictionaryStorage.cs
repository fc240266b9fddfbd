/*
 * Keeps one external dictionary reader per scope for each loaded resource that has a matching
 * .style file, with scope keys compared case-insensitively. InitStorage subscribes to the
 * provider's load event before it scans the current resources, so resources from later loads are
 * scanned as well.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Resources;

namespace NorveVia.UI.Core.Visuals.ExternalResources
{
    public static class ExternalResourceDictionaryStorage
    {
        public static readonly ConcurrentDictionary<string, ExternalResourceDictionaryReader?> ExternalStorage 
            = new ConcurrentDictionary<string, ExternalResourceDictionaryReader?>(StringComparer.OrdinalIgnoreCase);

        private const string ExternalResourceExtension = ".style";

        public static void InitStorage()
        {
            var resourceProvider = LocalizationManager.Current.ResourceProvider;
            resourceProvider.ResourcesLoaded += OnResourcesLoaded;
            var currentLocaleResources = resourceProvider.GetResources();
            UpdateStorage(currentLocaleResources);
        }

        private static void UpdateStorage(IEnumerable<Uri> resourceUris)
        {
            foreach (var resource in resourceUris)
            {
                var originalFileName = Path.GetFileName(resource.OriginalString);
                // Example: a resource "dictionaries/Main.xaml" gives the file name "Main.xaml",
                // the scope key "Main" and the looked-up file "Main.style".
                var scopeKey = Path.GetFileNameWithoutExtension(originalFileName);
                var externalFileName = scopeKey + ExternalResourceExtension;

                var externalSourcePath = LocalizedResourcesProvider.TryGetDictionaryFilePath(externalFileName);
                if (externalSourcePath == null)
                    continue;
                
               // An existing reader for the scope is kept as is, so a later load with a different
               // path does not replace it. A newly added reader queues its own read as soon as it
               // is built.
               ExternalStorage.AddOrUpdate(scopeKey, scope => new ExternalResourceDictionaryReader(externalSourcePath, scopeKey),
                    (scope, resources) => resources);
            }
        }
        
        private static void OnResourcesLoaded(object sender, ResourcesLoadedEventArgs e)
        {
            UpdateStorage(e.Resources);
        }
    }
}
