using System.Collections.Concurrent;
using NorveVia.UI.Common.Threading.AsyncField;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes
{
    /// <summary>
    /// Retrieves the shell's display type name of a restorable file by its extension for the
    /// DisplayTypeProvider (as the restore tool's retriever does): names are cached per extension,
    /// and the item is told on the UI thread.
    /// </summary>
    public sealed class DisplayTypeRetriever : IAsyncFieldRetriever<IDisplayTypeController, string>
    {
        private readonly ConcurrentDictionary<string, string> _typeNameCache = new ConcurrentDictionary<string, string>();

        public void CoerceItem(IDisplayTypeController item) { }

        public string RetrieveValue(IDisplayTypeController item)
            => _typeNameCache.GetOrAdd(item.Type, GetDisplayTypeName);

        public bool TryGetCachedValue(IDisplayTypeController asyncFieldController, out string value)
            => _typeNameCache.TryGetValue(asyncFieldController.Type, out value);

        public void NotifyController(IDisplayTypeController item)
            => Executers.InUiAsync(item.OnDisplayTypeRetrieved);

        private static string GetDisplayTypeName(string extension)
            => LongPathFileInfo.GetDisplayTypeName(extension).GetStringOrEmpty();
    }
}
