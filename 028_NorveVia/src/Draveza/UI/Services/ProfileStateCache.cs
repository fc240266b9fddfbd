/*
 * Serves profile information from the task manager, caching it by ProfileName, and re-raises
 * profile events coming from ProductEvents. The listed scan profiles skip the cache and are
 * queried directly on every call. Other profiles are fetched once by GetProfile, then refetched by
 * GetProfileFresh or by state-changed and modified events. Deletion events record deleted custom
 * area scans by string name, so later lookups of those names return a cached value or null instead
 * of querying the task manager.
 */
using System;
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services
{
    public sealed class ProfileStateCache: BaseLogic
    {
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event DataEventHandler<ProfileBase> ProfileStateChanged = (sender, args) => { };
        public event DataEventHandler<ProfileBase> ProfileModified = (sender, args) => { };

        public ProfileStateCache(ITaskManager taskManager, ProductEvents productEvents) : base("Profiles")
        {
            Guard.ArgumentIsNotNull(taskManager, nameof(taskManager));
            Guard.ArgumentIsNotNull(productEvents, nameof(productEvents));
            _taskManager = taskManager;
            _productEvents = productEvents;
            _productEvents.ProfileStateChanged += OnProfileStateChanged;
            _productEvents.ProfileDeleted += OnProfileDeleted;
            _productEvents.ProfileModified += OnProfileModified;
        }

        /// <summary>
        /// Non-scan profiles go through GetOrAdd: the first call fetches from the task manager, and
        /// later calls reuse the cached wrapper until an event or GetProfileFresh replaces it.
        /// </summary>
        public Profile GetProfile(ProfileName profile, string profileName) 
            =>  Guard.EnsureArgumentIsNotNull(GetProfileImpl(profile, profileName, p => _cache.GetOrAdd(p, FetchProfile)));

        /// <summary>
        /// For non-scan profiles this always refetches and overwrites the cached entry. Scan
        /// profiles behave the same as in GetProfile, and the result is not passed through the
        /// not-null guard.
        /// </summary>
        public Profile GetProfileFresh(ProfileName profile, string profileName)
            => GetProfileImpl(profile, profileName, UpdateCache);

        /// <summary>
        /// cacheAction decides how a non-scan profile is obtained; the scan profiles listed below
        /// never reach it.
        /// </summary>
        private Profile GetProfileImpl(ProfileName profile, string profileName, Func<ProfileName, Profile> cacheAction)
        {
            switch (profile)
            {
                case ProfileName.CustomAreaScan:
                case ProfileName.Prague_PROFILE_SCAN_THREATS:
                case ProfileName.Prague_PROFILE_SCAN_LIGHT:
                case ProfileName.Prague_PROFILE_SCAN_MIDDLE:
                case ProfileName.Prague_PROFILE_SCAN_HEURISTIC:
                case ProfileName.Prague_PROFILE_WMD_EXAMINATION:
                case ProfileName.Prague_PROFILE_SELECTIVE_SCAN:
                    {
                        // Deleted scans are tracked by string name, while the cache is keyed by
                        // the ProfileName enum. Any cached entry for that enum value is therefore
                        // returned, whichever name was deleted.
                        if (_deletedCustomScans.ContainsKey(profileName))
                        {
                            if (!_cache.TryGetValue(profile, out var cacheResult))
                            {
                                Tracer.TraceError($"Attempt to get profile {profileName}. Skip this because it was deleted.");
                                return null;
                            }

                            return cacheResult;
                        }
                        else
                        {
                            // Scan profiles are read straight from the task manager and never
                            // stored in the cache.
                            if (_taskManager.TryGetProfileInfo(profile, profileName, out Profile res, out ProfileErrorResult error))
                            {
                                return res;
                            }
                            else if(_deletedCustomScans.ContainsKey(profileName) && profileName.Contains("$"))
                            {
                                Tracer.TraceError($"Attempt to get profile {profileName}. Skip this because it was deleted.");
                                return null;
                            }
                            
                            throw new InvalidOperationException(error.Message);
                        }
                    }
            }
            return cacheAction(profile);
        }

        /// <summary>
        /// Serves as the factory for both GetOrAdd and AddOrUpdate; the cast wraps the fetched
        /// Profile through the implicit conversion before it is stored.
        /// </summary>
        private ProfileWrapper FetchProfile(ProfileName profileName)
        {
            Tracer.TraceInformation($"FetchProfile {profileName}");
            return (ProfileWrapper)_taskManager.GetProfileInfo<Profile>(profileName);
        }

        /// <summary>
        /// Adds the entry when it is missing; otherwise it fetches again and replaces the old
        /// wrapper, ignoring its previous value.
        /// </summary>
        private Profile UpdateCache(ProfileName profileName) 
            => _cache.AddOrUpdate(profileName, FetchProfile, (profileNameParam, _) => FetchProfile(profileNameParam));

        /// <summary>
        /// Refreshes only profiles already in the cache, so events never add profiles nobody has
        /// requested. Names that do not parse to a ProfileName are ignored.
        /// </summary>
        private void UpdateCacheIfNeeded(string profileName)
        {
            ProfileName? nativeProfileName = TryParseNativeProfileName(profileName);
            if (nativeProfileName != null && _cache.ContainsKey(nativeProfileName.Value)) 
                UpdateCache(nativeProfileName.Value);
        }
        
        /// <summary>
        /// Cache values are held as this wrapper, and converting back to Profile runs
        /// Guard.EnsureIsNotNull on the wrapped value.
        /// </summary>
        private sealed class ProfileWrapper
        {
            private Profile _profile;
            
            public static implicit operator Profile(ProfileWrapper value)
            {
                return Guard.EnsureIsNotNull(value._profile);
            }

            public static implicit operator ProfileWrapper(Profile value)
            {
                return new ProfileWrapper { _profile = value };
            }
        }

        /// <summary>
        /// The cache is refreshed before ProfileStateChanged is raised, so handlers that call
        /// GetProfile see the updated profile.
        /// </summary>
        private void OnProfileStateChanged(object sender, PragueMessageArgs<ProfileBase> e)
        {
            var profileName = e.Message.name;
            UpdateCacheIfNeeded(profileName);
            Tracer.TraceInformation($"ProfileStateCache: Profile {profileName} state changed, new state: {e.Message.state}");
            ProfileStateChanged(this, new DataEventArgs<ProfileBase>(e.Message));
        }
        
        /// <summary>
        /// Only names that parse to CustomAreaScan are recorded, and nothing here ever removes them
        /// from the deleted set.
        /// </summary>
        private void OnProfileDeleted(object sender, PragueMessageArgs<ProfileBase> e)
        {
            var profileName = e.Message.name;
            if (TryParseNativeProfileName(profileName) == ProfileName.CustomAreaScan)
            {
                Tracer.TraceInformation($"CustomAreaScan profile {profileName} was deleted");
                // The first deletion stores 1. A repeat runs the lambda, which increments the
                // stored count: a stored 2 becomes 3, and the warning reports 3 times.
                _deletedCustomScans.AddOrUpdate(profileName, 1, (deletedProfile, i) =>
                {
                    Tracer.TraceWarning($"Deleting already deleted CustomAreaScan profile {deletedProfile} {++i} times");
                    return i;
                });
            }
        }
               
        
        /// <summary>
        /// Uses the same refresh-then-raise order as OnProfileStateChanged.
        /// </summary>
        private void OnProfileModified(object sender, PragueMessageArgs<ProfileBase> e)
        {
            var profileName = e.Message.name;
            UpdateCacheIfNeeded(profileName);
            Tracer.TraceInformation($"ProfileStateCache: Profile {profileName} modified, new state: {e.Message.state}");
            ProfileModified(this, new DataEventArgs<ProfileBase>(e.Message));
        }
        
        /// <summary>
        /// Returns null when ProfileNameConverter does not recognize the native name.
        /// </summary>
        private ProfileName? TryParseNativeProfileName(string nativeProfileName)
        {
            return ProfileNameConverter.TryParseNativeName(nativeProfileName, out var name) ? name : null;
        }

        private readonly ConcurrentDictionary<ProfileName, ProfileWrapper> _cache = new ConcurrentDictionary<ProfileName, ProfileWrapper>();

        private readonly ConcurrentDictionary<string, int> _deletedCustomScans = new ConcurrentDictionary<string, int>();
        private readonly ProductEvents _productEvents;
        private readonly ITaskManager _taskManager;
    }
}
