/*
 * Keeps a per-PLC-type cache of PLC records. Each type's list is filled lazily from the
 * configuration ids in the investigate-task settings and kept current by storage add, modify and
 * delete events. GetPlcRecords builds a type's list on first request by fetching each configured
 * id from the storage facade, and the event handlers then edit those cached lists in place. One
 * lock guards the cache; because C# locks are re-entrant, the handlers can call GetPlcRecords
 * while holding it. A settings change rebuilds only the type-to-ids map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services.Plc
{
    public sealed class PlcStorage : IPlcStorage
    {
        private readonly IPlcStorageFacade _plcStorageFacade;
        private readonly PlcStorageEventsSubscription _plcStorageEventsSubscription;

        private readonly ICompatibilityLayerSettings<PlcInvestigatorSettings> _plcInvestigatorSettings;

        /// <summary>
        /// Holds one list per type once that type has been requested; a type absent here has never
        /// been loaded.
        /// </summary>
        private readonly IDictionary<PlcTypes, IList<PlcRecord>> _plcRecordsCache;
        /// <summary>
        /// Replaced whole on each settings change rather than mutated, and read only to build a
        /// type's list the first time.
        /// </summary>
        private IDictionary<PlcTypes, IList<string>> _plcConfigsByPlcType;

        private readonly object _plcCacheLock = new object();
        
        public PlcStorage(
              IKesSettingsManager settingsManager
            , IPlcStorageFacade plcStorageFacade
            , PlcStorageEventsSubscription plcStorageEventsSubscription
        )
        {
            _plcStorageFacade = Guard.EnsureArgumentIsNotNull(
                plcStorageFacade);
            _plcStorageEventsSubscription = Guard.EnsureArgumentIsNotNull(
                plcStorageEventsSubscription);
            _plcInvestigatorSettings = Guard.EnsureArgumentIsNotNull(
                settingsManager).PlcInvestigateTaskSettings;

            _plcRecordsCache = new Dictionary<PlcTypes, IList<PlcRecord>>();
            
            _plcStorageEventsSubscription.OnPlcItemsAddedEvent += OnPlcItemsAddedHandler;
            _plcStorageEventsSubscription.OnPlcItemsModifiedEvent += OnPlcItemsModifiedHandler;
            _plcStorageEventsSubscription.OnPlcItemsDeletedEvent += OnPlcItemsDeletedHandler;
            _plcInvestigatorSettings.Changed += OnSettingsChangedHandler;
            
            // Must run in the constructor: GetPlcRecords reads this map, which is null until it is
            // built.
            UpdatePlcConfigsByPlcType();
        }

        public IEnumerable<PlcRecord> GetPlcRecords(PlcTypes plcType)
        {
            lock (_plcCacheLock)
            {
                // A cached type is answered from the cache alone, even if the configured ids have
                // changed since it was loaded.
                if (_plcRecordsCache.TryGetValue(plcType, out var records))
                    return records.ToList();

                // get conf ids
                var conf = _plcConfigsByPlcType.TryGetValue(plcType, out var confIds);
                // A type with no configured ids returns an empty sequence and is not cached, so a
                // later call checks the map again.
                if (!conf)
                    return Enumerable.Empty<PlcRecord>();

                // get plc recs
                var plcRecords = new List<PlcRecord>();
                foreach (var confId in confIds)
                {
                    // Guid.Parse throws on an id that is not a valid GUID, which aborts the load
                    // and leaves the type uncached.
                    var confGuid = Guid.Parse(confId);
                    plcRecords.Add(_plcStorageFacade.GetPlc(confGuid));
                }

                // add to cache
                _plcRecordsCache.Add(plcType, plcRecords);

                // Returns a copy of the cached list, which event handlers later mutate, so callers
                // enumerating it outside the lock do not see it change.
                return plcRecords.ToList();
            }
        }

        /// <summary>
        /// The event is triggered after configs have been successfully added to the database or cache
        /// </summary>
        /// <param name="addedItems">Added ids.</param>
        private void OnPlcItemsAddedHandler(IList<Guid> addedItems)
        {
            lock (_plcCacheLock)
            {
                foreach (var addedId in addedItems)
                {
                    var plcRec = _plcStorageFacade.GetPlc(addedId);
                    // Records whose type is already cached are appended directly.
                    if (_plcRecordsCache.TryGetValue(plcRec.PlcType, out var recs))
                    {
                        recs.Add(plcRec);
                        continue;
                    }
                    
                    // An uncached type is first loaded from its configured ids, then the record
                    // is merged in.
                    GetPlcRecords(plcRec.PlcType);
                    // If the type has no configured ids, nothing is cached and the added record is
                    // dropped. Otherwise ReplaceOrAdd merges it keyed on Id, since the fresh load
                    // may already include it.
                    if (_plcRecordsCache.TryGetValue(plcRec.PlcType, out recs))
                        recs.ReplaceOrAdd(r => r.Id == plcRec.Id, plcRec);
                }
            }
        }

        /// <summary>
        /// The event is triggered if modified configurations were not passed verification or configs were successfully modified in the database or cache
        /// </summary>
        /// <param name="modifiedItems">Modified ids.</param>
        private void OnPlcItemsModifiedHandler(IList<Guid> modifiedItems)
        {
            lock (_plcCacheLock)
            {
                foreach (var modifiedId in modifiedItems)
                {
                    var plcRec = _plcStorageFacade.GetPlc(modifiedId);
                    if (_plcRecordsCache.TryGetValue(plcRec.PlcType, out var recs))
                    {
                        // The record fetched after the change is merged over the cached entry that
                        // matches its Id.
                        recs.ReplaceOrAdd(r => r.Id == plcRec.Id, plcRec);
                        continue;
                    }
                    
                    // An uncached type is loaded first, the same way as in the add handler, before
                    // the fresh record is merged.
                    GetPlcRecords(plcRec.PlcType);
                    if (_plcRecordsCache.TryGetValue(plcRec.PlcType, out recs))
                        recs.ReplaceOrAdd(r => r.Id == plcRec.Id, plcRec);
                }
            }
        }

        /// <summary>
        /// The event is triggered after configuration is successfully deleted from the table
        /// </summary>
        /// <param name="deletedItems">Deleted ids.</param>
        private void OnPlcItemsDeletedHandler(IList<Guid> deletedItems)
        {
            lock (_plcCacheLock)
            {
                // make cache flattened
                var cachedRecords = _plcRecordsCache.Values.SelectMany(recs => recs);

                foreach (var deletedItem in deletedItems)
                {
                    var plcConfiguration = cachedRecords.FirstOrDefault(r => r.Id == deletedItem);
                    // Ids that were never cached, for example of types not yet requested, are
                    // skipped.
                    if (plcConfiguration is null)
                        continue;
                    
                    _plcRecordsCache[plcConfiguration.PlcType].Remove(plcConfiguration);
                }
            }
        }

        private void OnSettingsChangedHandler(object sender, EventArgs e)
        {
            UpdatePlcConfigsByPlcType();
        }

        /// <summary>
        /// Groups the configured (type, id) pairs by type. For example, configs A and B of one type
        /// and C of another give two entries, with ids [A, B] and [C].
        /// </summary>
        private void UpdatePlcConfigsByPlcType()
            => _plcConfigsByPlcType = _plcInvestigatorSettings
                .GetSettings()
                .PlcConfigList
                .Value
                .Select(plcConf => (plcConf.PlcType, plcConf.Id))
                .GroupBy(config => config.PlcType)
                .ToDictionary(
                     groupConfig => groupConfig.Key, 
                     groupConfig => groupConfig.Select(c => c.Id).ToList() as IList<string>);
    }
}
