/*
 * Caches account names by string SID in a concurrent dictionary, so lookups, additions and
 * clearing may come from several threads.
 */
using System.Collections.Concurrent;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services
{
    public sealed class SidCache
    {
        public bool TryGet(string sidStr, out string sidName)
        {
            return _sidStrToNameMap.TryGetValue(sidStr, out sidName);
        }

        public void Add(string sidStr, string sidName)
        {
            // Adding a SID that is already cached replaces its name instead of throwing.
            _sidStrToNameMap.AddOrUpdate(sidStr, sidName, (key, value) => sidName);
        }

        public void Clear()
        {
            _sidStrToNameMap.Clear();
        }

        /// <summary>
        /// Counts the keys present at the moment of the call.
        /// </summary>
        public int CachedSids => _sidStrToNameMap.Keys.Count;

        private readonly ConcurrentDictionary<string, string> _sidStrToNameMap = new ConcurrentDictionary<string, string>();
    }
}
