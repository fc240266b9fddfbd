/*
 * Caches per-user application settings for parental control and forwards game-rating,
 * game-setting, category and application restriction calls to a lazily created
 * IApplicationSettings. Every per-user call goes through GetUserApplicationSettings, which fetches
 * a user's settings object from the shared settings once and then keeps it in a concurrent
 * dictionary keyed by user id. Navigating into parental control, or restoring its main window
 * there, starts a one-time background warmup that fills this cache for the current user. Write
 * operations report failure only by tracing an error and do not throw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class ApplicationSettingsController
    {
        /// <summary>
        /// The provider runs on the first access to Value, not in the constructor. Lazy's default
        /// thread-safety mode makes it run at most once, even when several threads reach it first
        /// at the same time.
        /// </summary>
        private readonly Lazy<IApplicationSettings> _applicationSettings;
        private readonly IIdentityProvider _identityProvider;
        /// <summary>
        /// GetUserApplicationSettings adds entries and nothing here removes them, so a user's
        /// settings object, once fetched, is reused for the life of this controller.
        /// </summary>
        private readonly ConcurrentDictionary<string, IUserApplicationSettings> _userApplicationSettings = new ConcurrentDictionary<string, IUserApplicationSettings>();
        /// <summary>
        /// 0 means no warmup has started. SettingsWarmup sets it to 1 atomically, and nothing here
        /// sets it back.
        /// </summary>
        private int _needWarmup;

        public ApplicationSettingsController(Func<IApplicationSettings> applicationSettingsProvider,
            UserActivityObserver userActivityObserver,
            IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(applicationSettingsProvider);
            Guard.ArgumentIsNotNull(userActivityObserver);
            Guard.ArgumentIsNotNull(identityProvider);
            _applicationSettings = new Lazy<IApplicationSettings>(applicationSettingsProvider);
            _identityProvider = identityProvider;
            // Both events lead to the same warmup, which runs only once, so repeated navigation or
            // window restores cost nothing after the first.
            userActivityObserver.NavigatingIntoParentalControl += (o, e) => SettingsWarmup();
            userActivityObserver.MainWindowRestoredInParentalControl += (o, e) => SettingsWarmup();
        }

        public void SettingsWarmup()
        {
            // CompareExchange writes 1 only while the field is still 0, and it returns the old
            // value. Only the first caller on any thread sees 0 and starts the task; a later call,
            // such as a second NavigatingIntoParentalControl, returns at once.
            if (Interlocked.CompareExchange(ref _needWarmup, 1, 0) == 0)
            {
                Task.Factory.StartNew(() =>
                {
                    // The result is discarded. The call only fills the cache for the current user,
                    // so later UI calls for that user skip the fetch.
                    GetUserApplicationSettings(_identityProvider.CurrentUserSid);
                    ParCtrlTrace.Tracer.TraceInformation("User application settings have been received");
                });
            }
        }

        public RatingSystem GetGameRatingSystem()
        {
            return _applicationSettings.Value.GetGameRatingSystem();
        }

        public void SetGameRatingSystem(RatingSystem gameRatingSystem)
        {
            _applicationSettings.Value.SetGameRatingSystem(gameRatingSystem);
        }

        public void SetDefaultGameRatingSystem()
        {
            bool res = _applicationSettings.Value.SetDefaultGameRatingSystem();

            if (!res)
                ParCtrlTrace.Tracer.TraceError("ApplicationUsage: Failed to set default game rating system.");
        }

        /// <summary>
        /// Each band is an inclusive upper age, checked top to bottom, and the first match wins.
        /// Ages 0 to 3 give Pegi3, 8 to 13 give Pegi12 (so age 10 gives Pegi12), and 18 or more
        /// falls through to Pegi18.
        /// </summary>
        public static PegiRatingCategories ConvertAgeToPegiCategory(uint age)
        {
            return age switch
            {
                <= 3 => PegiRatingCategories.Pegi3,
                <= 7 => PegiRatingCategories.Pegi7,
                <= 13 => PegiRatingCategories.Pegi12,
                <= 17 => PegiRatingCategories.Pegi16,
                _ => PegiRatingCategories.Pegi18
            };
        }

        /// <summary>
        /// Uses the same first-match scheme with six bands: 9 and 10 map to EveryoneTenPlus, 14 to
        /// 17 map to Mature, and 18 or more maps to AdultsOnly.
        /// </summary>
        public static EsrbRatingCategories ConvertAgeToEsrbCategory(uint age)
        {
            return age switch
            {
                <= 3 => EsrbRatingCategories.EarlyChildhood,
                <= 7 => EsrbRatingCategories.Everyone,
                <= 10 => EsrbRatingCategories.EveryoneTenPlus,
                <= 13 => EsrbRatingCategories.Teen,
                <= 17 => EsrbRatingCategories.Mature,
                _ => EsrbRatingCategories.AdultsOnly
            };
        }

        public GameSettings GetGameSettings(string userId)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            return GetUserApplicationSettings(userId).GetGameSettings();
        }

        public void SetGameSettings(string userId, GameSettings gameSettings)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            Guard.ArgumentIsNotNull(gameSettings);

            bool success = GetUserApplicationSettings(userId).SetGameSettings(gameSettings);

            if (!success)
                ParCtrlTrace.Tracer.TraceError("ApplicationUsage: Failed to set game settings.");
        }

        public IEnumerable<Category> GetAllCategories(string userId)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            return GetUserApplicationSettings(userId).GetCategories();
        }

        public IUserApplicationSettings GetUserApplicationSettings(string userId)
        {
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            // If two threads miss the same key at once, GetOrAdd may run the factory more than
            // once. Only one result is stored, and both callers receive that stored object.
            return _userApplicationSettings.GetOrAdd(userId, key => _applicationSettings.Value.GetUserApplicationSettings(userId));
        }

        public IEnumerable<Application> GetAllApplications(string userId)
        {
            // Because this is an iterator, the guard and the settings lookup run only when
            // enumeration begins, not when the method is called. Each new enumeration calls
            // GetApplicationEnumerator again.
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            IApplicationEnumerator applicationsEnumerator = GetUserApplicationSettings(userId).GetApplicationEnumerator();

            while (applicationsEnumerator.MoveNext())
            {
                yield return applicationsEnumerator.GetCurrent();
            }
        }

        public void CommitApplicationRestriction(ApplicationItem applicationItem, string userId)
        {
            Guard.ArgumentIsNotNull(applicationItem);
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");

            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Apply restriction for application: BlockAlways = {applicationItem.Application.Restriction.IsBlocked}, Name = {applicationItem.Name}");
            // The restriction sent is the object held on the item's Application, so edits made to
            // it through the view model are what gets committed.
            bool success = GetUserApplicationSettings(userId).SetApplicationRestriction(applicationItem.Id, applicationItem.Application.Restriction);

            if (!success)
                ParCtrlTrace.Tracer.TraceError($"ApplicationUsage: Failed to apply restriction for application. AppId = {applicationItem.Id}");
        }

        public void CommitCategoryRestriction(ApplicationCategory categoryItem, bool isBlocked, string userId)
        {
            Guard.ArgumentIsNotNull(categoryItem);
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");

            ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: Apply restriction for category: BlockAlways = {isBlocked}, Name = {categoryItem.Guid}");
            // The category is identified only by its Guid, and the blocked flag comes from the
            // isBlocked argument rather than from the category item.
            bool success = GetUserApplicationSettings(userId).SetApplicationCategoryRestriction(categoryItem.Guid, isBlocked);

            if (!success)
                ParCtrlTrace.Tracer.TraceError($"ApplicationUsage: Failed to apply restriction for category. CategoryId = {categoryItem.Guid}");
        }

        public void RemoveApplication(ApplicationItem applicationItem, string userId)
        {
            Guard.ArgumentIsNotNull(applicationItem);
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty");
            bool success = GetUserApplicationSettings(userId).RemoveApplication(applicationItem.Id);

            if (!success)
                ParCtrlTrace.Tracer.TraceError($"ApplicationUsage: Failed to remove application. AppId = {applicationItem.Id}");
        }
    }
}
