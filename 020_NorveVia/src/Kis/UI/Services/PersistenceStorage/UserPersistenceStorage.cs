/*
 * Keeps per-user UI state in the current user's product registry path: promo and highlight flags,
 * EULA and onboarding state, pause settings and mode intervals, and collapsed content ids. Each
 * property reads and saves through PersistentStorageBase by pointing a lambda at itself, and the
 * attribute's second argument gives its default. Pause mode and pause time are stored as raw ints
 * and mapped to enums on read. The mapping falls back to a fixed member when the stored number
 * matches none.
 */
using System;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.Protection;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public sealed class UserPersistenceStorage : PersistentStorageBase, IUserPersistenceStorage
    {
        /// <summary>
        /// Because the log is wrapped in Lazy, it is only built when its Value is first read.
        /// </summary>
        public UserPersistenceStorage(Lazy<OptionalService<IDriverBlockingsLog>> driverBlockingsLogFactory, IRegistry registry) 
            : base(new RegistryStorageService(Constants.CurrentUserProductRegistryPath, driverBlockingsLogFactory, registry)) { }
        
        /// <summary>
        /// HidePromo starts false and ShouldHidePromoAfterDisplay starts true. They are separate
        /// stored values, and nothing in this class links them.
        /// </summary>
        [PersistentStorage(false, false)]
        public bool HidePromo
        {
            // Read and Save take a lambda naming this property instead of a string key, so the
            // property and its attribute identify the entry.
            get => Read(() => HidePromo);
            set => Save(() => HidePromo, value);
        }

        [PersistentStorage(false, true)]
        public bool ShouldHidePromoAfterDisplay
        {
            get => Read(() => ShouldHidePromoAfterDisplay);
            set => Save(() => ShouldHidePromoAfterDisplay, value);
        }

        [PersistentStorage(false, false)]
        public bool EulaShowed
        {
            get => Read(() => EulaShowed);
            set => Save(() => EulaShowed, value);
        }

        /// <summary>
        /// The stored int is checked with Enum.IsDefined before the cast. A number that matches no
        /// ProtectionPauseMode member yields ForSpecifiedInterval, and the stored value is left
        /// unchanged.
        /// </summary>
        public ProtectionPauseMode PauseMode
        {
            get => Enum.IsDefined(typeof(ProtectionPauseMode), PauseModeInternal)
                ? (ProtectionPauseMode)PauseModeInternal
                : ProtectionPauseMode.ForSpecifiedInterval;

            // Only the integer is saved, so a later read goes through the IsDefined check above.
            set => PauseModeInternal = (int)value;
        }

        /// <summary>
        /// Uses the same validation as PauseMode: an undefined stored number reads as OneHour. The
        /// raw default comes from PauseTimeInternal's attribute.
        /// </summary>
        public ProtectionPauseTime PauseTime
        {
            get => Enum.IsDefined(typeof(ProtectionPauseTime), PauseTimeInternal) 
                ? (ProtectionPauseTime)PauseTimeInternal 
                : ProtectionPauseTime.OneHour;

            set => PauseTimeInternal = (int)value;
        }

        /// <summary>
        /// Stored as a plain int with a default of 60. No range check is applied, so zero or
        /// negative values are saved and returned as given.
        /// </summary>
        [PersistentStorage(false, 60)] public int TurnOnDnDModeInterval
        {
            get => Read(() => TurnOnDnDModeInterval);
            set => Save(() => TurnOnDnDModeInterval, value);
        }
                
        [PersistentStorage(false, 60)] public int TurnOnGameModeInterval
        {
            get => Read(() => TurnOnGameModeInterval);
            set => Save(() => TurnOnGameModeInterval, value);
        }

        /// <summary>
        /// This is the public backing int for PauseTime. Writing it directly skips the enum
        /// conversion, and any value is stored as is; only reads through PauseTime substitute the
        /// fallback.
        /// </summary>
        [PersistentStorage(false, 60)]
        public int PauseTimeInternal
        {
            get => Read(() => PauseTimeInternal);
            set => Save(() => PauseTimeInternal, value);
        }

        /// <summary>
        /// Kept private, so code outside this class changes it only through PauseMode.
        /// </summary>
        [PersistentStorage(false, (int)ProtectionPauseMode.ForSpecifiedInterval)] //By default pause protection for set amount of time
        private int PauseModeInternal
        {
            get => Read(() => PauseModeInternal);
            set => Save(() => PauseModeInternal, value);
        }
        
        /// <summary>
        /// Starts true until explicitly saved as false.
        /// </summary>
        [PersistentStorage(false, true)]
        public bool OsUpgradesConfirmed
        {
            get => Read(() => OsUpgradesConfirmed);
            set => Save(() => OsUpgradesConfirmed, value);
        }
        
        [PersistentStorage(false, false)]
        public bool ShouldHideConnectBrinenoSuggestion
        {
            get => Read(() => ShouldHideConnectBrinenoSuggestion);
            set => Save(() => ShouldHideConnectBrinenoSuggestion, value);
        }

        [PersistentStorage(false, false)]
        public bool OnboardingFinished
        {
            get => Read(() => OnboardingFinished);
            set => Save(() => OnboardingFinished, value);
        }

        [PersistentStorage(false, false)]
        public bool AiAgentsPromoShown
        {
            get => Read(() => AiAgentsPromoShown);
            set => Save(() => AiAgentsPromoShown, value);
        }
        
        [PersistentStorage(false, true)]
        public bool ShouldSuggestPostponingOfSleepMode
        {
            get => Read(() => ShouldSuggestPostponingOfSleepMode);
            set => Save(() => ShouldSuggestPostponingOfSleepMode, value);
        }

        [PersistentStorage(false, true)]
        public bool NeedToHighlightConnectedDevices
        {
            get => Read(() => NeedToHighlightConnectedDevices);
            set => Save(() => NeedToHighlightConnectedDevices, value);
        }

        /// <summary>
        /// Reads as an empty string until a content id is saved.
        /// </summary>
        [PersistentStorage(false, "")]
        public string CollapsedSidebarButtonContentId
        {
            get => Read(() => CollapsedSidebarButtonContentId);
            set => Save(() => CollapsedSidebarButtonContentId, value);
        }

        [PersistentStorage(false, "")]
        public string CollapsedMidTermUpgradeContentId
        {
            get => Read(() => CollapsedMidTermUpgradeContentId);
            set => Save(() => CollapsedMidTermUpgradeContentId, value);
        }

        [PersistentStorage(false, false)]
        public bool ZalsalioPromoSaveAnyFileShown
        {
            get => Read(() => ZalsalioPromoSaveAnyFileShown);
            set => Save(() => ZalsalioPromoSaveAnyFileShown, value);
        }

        /// <summary>
        /// Defaults to true, like NeedToHighlightConnectedDevices and NeedToHighlightSalesPitches.
        /// </summary>
        [PersistentStorage(false, true)]
        public bool NeedToHighlightVpnForRouters
        {
            get => Read(() => NeedToHighlightVpnForRouters);
            set => Save(() => NeedToHighlightVpnForRouters, value);
        }

        [PersistentStorage(false, true)]
        public bool NeedToHighlightSalesPitches
        {
            get => Read(() => NeedToHighlightSalesPitches);
            set => Save(() => NeedToHighlightSalesPitches, value);
        }
    }
}
