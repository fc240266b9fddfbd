/*
 * Read-write per-user values: EULA, onboarding and OS upgrade flags, promo and highlight flags,
 * protection pause mode and time, two mode intervals and collapsed content ids. Every member is a
 * get/set property, so one contract both reads and stores each value.
 */
using NorveVia.UI.Platform.Services.PersistenceStorage.Storages;
using NorveVia.Platform.NativeInterop.Enums.Protection;


namespace NorveVia.Kis.UI.Services.PersistenceStorage
{
    public interface IUserPersistenceStorage
    {
        #region Properties

        bool EulaShowed { get; set; }

        bool HidePromo { get; set; }

        bool OnboardingFinished { get; set; }

        bool OsUpgradesConfirmed { get; set; }

        /// <summary>
        /// PauseMode and PauseTime take their enum types from the native protection interop
        /// namespace.
        /// </summary>
        ProtectionPauseMode PauseMode { get; set; }

        ProtectionPauseTime PauseTime { get; set; }

        int TurnOnDnDModeInterval { get; set; }

        int TurnOnGameModeInterval { get; set; }

        int PauseTimeInternal { get; set; }

        bool ShouldHideConnectBrinenoSuggestion { get; set; }

        bool ShouldHidePromoAfterDisplay { get; set; }

        bool AiAgentsPromoShown { get; set; }

        bool ShouldSuggestPostponingOfSleepMode { get; set; }

        bool NeedToHighlightConnectedDevices { get; set; }

        string CollapsedSidebarButtonContentId { get; set; }

        string CollapsedMidTermUpgradeContentId { get; set; }

        bool ZalsalioPromoSaveAnyFileShown { get; set; }

        bool NeedToHighlightVpnForRouters { get; set; }

        bool NeedToHighlightSalesPitches { get; set; }

        #endregion
    }
}
