/*
 * Supplies the async field loader with display type names keyed by each item's Type string. Names
 * are cached in a thread-safe dictionary, so each distinct type is looked up once, and the item is
 * then notified on the UI thread.
 */
using System.Collections.Concurrent;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core;
using NorveVia.Pure.RestoreTool.Common.Threading.AsyncField;

namespace NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes
{
    public sealed class DisplayTypeRetriever : IAsyncFieldRetriever<IDisplayTypeController, string>
    {
        /// <summary>
        /// No-op: items need no preparation before retrieval.
        /// </summary>
        public void CoerceItem(IDisplayTypeController item) { }

        /// <summary>
        /// Under concurrency GetOrAdd can call GetDisplayTypeName more than once for the same key,
        /// but only one result is stored and returned to all callers.
        /// </summary>
        public string RetrieveValue(IDisplayTypeController item)
            => _typeNameCache.GetOrAdd(item.Type, GetDisplayTypeName);

        public bool TryGetCachedValue(IDisplayTypeController asyncFieldController, out string value)
            => _typeNameCache.TryGetValue(asyncFieldController.Type, out value);

        public void NotifyController(IDisplayTypeController item)
            => Executers.InUiAsync(item.OnDisplayTypeRetrieved);

        private static string GetDisplayTypeName(string extension)
            => LongPathFileInfo.GetDisplayTypeName(extension).GetStringOrEmpty();

        private readonly ConcurrentDictionary<string, string> _typeNameCache = new ConcurrentDictionary<string, string>();
    }
}
