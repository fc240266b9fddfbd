/*
 * Turns user-interface usage events into statistics calls. InitializeFlows declares many flows;
 * each waits for one or more event types, may filter on event data or stored settings, and then
 * calls one of six statistics services with values taken from the events. The IFusEvents source
 * goes to the base class, and the flows here only declare what to match and what to report. State
 * is shared in two places: the settings manager, which holds the license and first-run flags and
 * the monthly theme marker, and the IsProcessed flag on achievement-window events, which two flows
 * use to report one event only once.
 */
namespace NorveVia.Zalsalio.UI.B2C.Statistics.FeatureUsage.Services
{
    using NorveVia.Zalsalio.UI.Database.ViewModel.Controls;
    using NorveVia.Zalsalio.UI.Settings.Services;
    using NorveVia.Zalsalio.UI.Statistics.FeatureUsage;
    using NorveVia.Zalsalio.UI.Statistics.FeatureUsage.Flow;
    using NorveVia.Zalsalio.UI.Statistics.FeatureUsage.Services;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl.Statistics;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using System;

    public class FusSender : FusSenderBase
    {
        /// <summary>
        /// Statistics sinks the flows report into. Most flows use _uiUsageStats; the license,
        /// promo, product-mode, import and plugin-install sinks are each used by only a few flows.
        /// </summary>
        private readonly IUIUsageStatistics _uiUsageStats;
        private readonly IUserActivationStatistics _userActivationStats;
        private readonly IMobileClientPromoUsageStatistics _mobileClientPromoUsageStats;
        private readonly IProductModeStatistics _productModeStats;
        private readonly IImportStatistics _importStats;
        private readonly IPluginInstallStatistics _pluginInstallStats;
        private readonly IItemsTreeViewModel _itemsTreeViewModel;
        /// <summary>
        /// Read for the license and first-run flags, and read and written for the last theme-report
        /// date.
        /// </summary>
        private readonly ISettingsManager _settingsManager;

        /// <summary>
        /// Each dependency goes through Guard.EnsureArgumentIsNotNull, and the value it returns is
        /// stored in the matching readonly field. fusEvents goes unchanged to the base constructor.
        /// </summary>
        public FusSender(
            IFusEvents fusEvents,
            IUIUsageStatistics uiUsageStatistics,
            IUserActivationStatistics userActivationStatistics,
            IMobileClientPromoUsageStatistics mobileClientPromoUsageStatistics,
            IProductModeStatistics productModeStatistics,
            IImportStatistics importStatistics,
            IPluginInstallStatistics pluginInstallStatistics,
            ISettingsManager settingsManager,
            IItemsTreeViewModel itemsTreeViewModel)
            : base(fusEvents)
        {
            _uiUsageStats = Guard.EnsureArgumentIsNotNull(uiUsageStatistics);
            _userActivationStats = Guard.EnsureArgumentIsNotNull(userActivationStatistics);
            _mobileClientPromoUsageStats = Guard.EnsureArgumentIsNotNull(mobileClientPromoUsageStatistics);
            _productModeStats = Guard.EnsureArgumentIsNotNull(productModeStatistics);
            _importStats = Guard.EnsureArgumentIsNotNull(importStatistics);
            _pluginInstallStats = Guard.EnsureArgumentIsNotNull(pluginInstallStatistics);
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _itemsTreeViewModel = Guard.EnsureArgumentIsNotNull(itemsTreeViewModel);
        }

        /// <summary>
        /// Reads the persisted "IsLicenseEverActivated" flag. The two license flows report a
        /// first-purchase state only while this is false.
        /// </summary>
        private bool IsLicenseEverActivated()
        {
            return _settingsManager.GetSetting<bool>("IsLicenseEverActivated");
        }

        /// <summary>
        /// Inverts the stored "IsFirstRunWizardCompleted" flag, so it returns true until that
        /// setting is saved as true. The FrwFusEvent flow uses it to drop wizard actions once the
        /// wizard is done.
        /// </summary>
        private bool IsFirstRunWizardInProcess()
        {
            return !_settingsManager.GetSetting<bool>("IsFirstRunWizardCompleted");
        }

        /// <summary>
        /// The purchase counts only if the event's DateTime falls within the 24 hours before the
        /// local clock's current time. For example, a buy event stamped 23 hours ago passes, and
        /// one stamped 25 hours ago does not. The event time must be in the same local time base as
        /// DateTime.Now for this comparison to mean anything.
        /// </summary>
        private static bool IsActivatedByBuyButton(BuyProductFusEvent buyProductFusEvent)
        {
            return buyProductFusEvent.DateTime >= DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// Reports the selected theme at most once per calendar month. The stored
        /// "LastThemeStatisticTime" marks the last accepted report, and the marker is only advanced
        /// when the service does not answer eNotImplemented.
        /// </summary>
        private void SendThemeStatistic(SelectedThemeFusEvent themeFusEvent)
        {
            var lastMonthStatisticSendTime = _settingsManager.GetDate("LastThemeStatisticTime");
            // For a last send in month 3 of year N, an event in month 4 of year N passes because 4
            // > 3. An event in month 1 of year N+1 passes through the year test, even though 1 <
            // 3. Any event in month 3 of year N fails both tests and is skipped.
            var monthIsOver = themeFusEvent.DateTime.Month > lastMonthStatisticSendTime.Month || themeFusEvent.DateTime.Year > lastMonthStatisticSendTime.Year;
            if (!monthIsOver)
            {
                return;
            }

            // Status from the event is passed through as is; the result code decides below whether
            // this send counts.
            var operationResult = _uiUsageStats.AddSelectedThemeStatistics(themeFusEvent.Status);
            // When the service reports eNotImplemented, the date is not saved, so the next theme
            // event in the same month still tries to send instead of waiting for the following
            // month.
            if (operationResult != ResultCode.eNotImplemented)
            {
                _settingsManager.SaveDate("LastThemeStatisticTime", themeFusEvent.DateTime);
            }
        }

        /// <summary>
        /// Registers every flow once. Several flows wait on the same event type
        /// (BuyProductFusEvent, CreateEntityFusEvent, UnlockClickedFusEvent,
        /// UnlockCompletedFusEvent, ImportCompletedFusEvent,
        /// AchievementManagerWindowShownFusEvent), so a single event may be matched by more than
        /// one flow.
        /// </summary>
        protected override void InitializeFlows()
        {
            // Waits for a buy event and a license activation. It marks a new-license purchase only
            // when the buy happened within the last day and no license was ever activated before,
            // which rules out purchases made by earlier activated users.
            NewFlow()
                .WaitEvent<BuyProductFusEvent>()
                .WaitEvent<LicenseActivatedFusEvent>()
                .If<BuyProductFusEvent>(IsActivatedByBuyButton)
                .If(() => !IsLicenseEverActivated())
                .Call(() => _userActivationStats.ChangeLicenseFirstPurchaseState(LicenseFirstPurchaseState.PurchasedWithNewLicense));

            // Covers the "buy later" retail path. It records that a purchase option was selected,
            // again only for installations that have never activated a license.
            NewFlow()
                .WaitEvent<BuyProductFusEvent>()
                .If<BuyProductFusEvent>(e => e.Way == BuyProductWays.RetailBuyLater)
                .If(() => !IsLicenseEverActivated())
                .Call(() => _userActivationStats.ChangeLicenseFirstPurchaseState(LicenseFirstPurchaseState.Selected));

            // This flow and the next split CreateEntityFusEvent on IsSaveOut. Exactly one of the
            // two conditions holds for any event, so each creation is counted once, either as New
            // or as SaveOut.
            NewFlow()
                .WaitEvent<CreateEntityFusEvent>()
                .If<CreateEntityFusEvent>(e => !e.IsSaveOut)
                .Call<CreateEntityFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.New, e.GetEntityTypes()));

            NewFlow()
                .WaitEvent<CreateEntityFusEvent>()
                .If<CreateEntityFusEvent>(e => e.IsSaveOut)
                .Call<CreateEntityFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.SaveOut, e.GetEntityTypes()));

            // The copy, favorite, edit and remove flows all feed AddEntityStatistics, differing
            // only in the action type. The entity types always come from the event's
            // GetEntityTypes.
            NewFlow()
                .WaitEvent<FavoriteAddedFusEvent>()
                .Call<FavoriteAddedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Fave, e.GetEntityTypes()));

            NewFlow()
                 .WaitEvent<LoginCopiedFusEvent>()
                 .Call<LoginCopiedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Login, e.GetEntityTypes()));

            NewFlow()
                .WaitEvent<PasswordCopiedFusEvent>()
                .Call<PasswordCopiedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Password, e.GetEntityTypes()));

            NewFlow()
                .WaitEvent<FieldCopiedFusEvent>()
                .Call<FieldCopiedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Field, e.GetEntityTypes()));

            NewFlow()
                .WaitEvent<EntityChangedFusEvent>()
                .Call<EntityChangedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Edit, e.GetEntityTypes()));

            NewFlow()
                 .WaitEvent<EntityRemovedFusEvent>()
                 .Call<EntityRemovedFusEvent>(e => _uiUsageStats.AddEntityStatistics(UiEntityActionTypes.Remove, e.GetEntityTypes()));

            // Reports where the unlock started, taken from the click event, only after a
            // completion event has also arrived. UnlockFailedFusEvent is declared as the break
            // event for this flow.
            NewFlow()
                .WaitEvent<UnlockClickedFusEvent>()
                .WaitEvent<UnlockCompletedFusEvent>()
                .Call<UnlockClickedFusEvent>(e => _uiUsageStats.AddUnlockingStatistics(e.Source))
                .BreakEvent<UnlockFailedFusEvent>();

            // Pairs a completed unlock with the method event that follows it and reports only the
            // method. UnlockFailedFusEvent is declared as its break event as well.
            NewFlow()
                .WaitEvent<UnlockCompletedFusEvent>()
                .WaitEvent<UnlockMethodFusEvent>()
                .Call<UnlockMethodFusEvent>(e => _uiUsageStats.AddUnlockingMethodStatistics(e.Method))
                .BreakEvent<UnlockFailedFusEvent>();

            // The promo flows forward the state and the browser types computed by the event's
            // GetBrowserTypes.
            NewFlow()
                 .WaitEvent<PluginPromoFusEvent>()
                 .Call<PluginPromoFusEvent>(e => _uiUsageStats.AddPluginPromoStatistics(e.State, e.GetBrowserTypes()));

            NewFlow()
                .WaitEvent<EnablePluginPromoFusEvent>()
                .Call<EnablePluginPromoFusEvent>(e => _uiUsageStats.AddEnablePluginPromoStatistics(e.State, e.GetBrowserTypes()));

            NewFlow()
                 .WaitEvent<DashboardFusEvent>()
                 .Call<DashboardFusEvent>(e => _uiUsageStats.AddDashboardStatistics(e.Action));

            NewFlow()
                .WaitEvent<SaveOutFusEvent>()
                .Call<SaveOutFusEvent>(e => _uiUsageStats.AddSaveoutActionStatistics(e.Action));

            NewFlow()
                .WaitEvent<SaveDecisionSaveOutFusEvent>()
                .Call<SaveDecisionSaveOutFusEvent>(e => _uiUsageStats.AddSaveoutActionWithEntityStatistics(e.Action, e.GetEntityTypes()));

            NewFlow()
                .WaitEvent<WhatsNewNotificationFusEvent>()
                .Call<WhatsNewNotificationFusEvent>(e => _uiUsageStats.AddWhatsNewNotificationStatistics(e.Action));

            NewFlow()
                .WaitEvent<WhatsNewWindowFusEvent>()
                .Call<WhatsNewWindowFusEvent>(e => _uiUsageStats.AddWhatsNewWindowStatistics(e.Action));

            NewFlow()
                .WaitEvent<WhatsNewWindowOpenFusEvent>()
                .Call<WhatsNewWindowOpenFusEvent>(e => _uiUsageStats.AddWhatsNewWindowOpenStatistics(e.Source));

            NewFlow()
                .WaitEvent<WhatsNewWindowCloseFusEvent>()
                .Call<WhatsNewWindowCloseFusEvent>(e => _uiUsageStats.AddWhatsNewWindowCloseStatistics(e.Source));

            NewFlow()
                .WaitEvent<ChangePasswordClickedFusEvent>()
                .Call<ChangePasswordClickedFusEvent>(e => _uiUsageStats.AddGoToChangePasswordStatistics(e.Source));

            NewFlow()
                .WaitEvent<OpenWebsiteClickedFusEvent>()
                .Call<OpenWebsiteClickedFusEvent>(e => _uiUsageStats.AddGoToSiteStatistics(e.Source));

            NewFlow()
                .WaitEvent<GoToSitePasskeyFusEvent>()
                .Call<GoToSitePasskeyFusEvent>(e => _uiUsageStats.AddGoToSitePasskeyStatistics(e.Source));

            // OTP, footer and core-license activation events use separate statistics methods, with
            // the same single-event shape as the flows above.
            NewFlow()
                .WaitEvent<OtpCategoryActionEvent>()
                .Call<OtpCategoryActionEvent>(e => _uiUsageStats.AddOtpCategoryActionStatistic(e.Action));

            NewFlow()
                .WaitEvent<MainWindowFooterActionEvent>()
                .Call<MainWindowFooterActionEvent>(e => _uiUsageStats.AddMainWindowFooterActionStatistic(e.Action, e.Type));

            NewFlow()
                .WaitEvent<ActivationByCoreLicenseActionEvent>()
                .Call<ActivationByCoreLicenseActionEvent>(e => _uiUsageStats.AddActivationByCoreLicenseActionStatistic(e.Action));

            NewFlow()
                .WaitEvent<PasswordHistoryFusEvent>()
                .Call<PasswordHistoryFusEvent>(e => _uiUsageStats.AddPasswordHistoryStatistics(e.Action));

            NewFlow()
                .WaitEvent<PasswordGeneratorOpenedFusEvent>()
                .Call<PasswordGeneratorOpenedFusEvent>(e => _uiUsageStats.AddPasswordGeneratorStartActionStatistics(e.Source));

            NewFlow()
                .WaitEvent<PasswordGeneratorCreateFusEvent>()
                .Call<PasswordGeneratorCreateFusEvent>(e => _uiUsageStats.AddPasswordGeneratorCreateActionStatistics(e.Source));

            // Generator actions report the action, the presets from GetPasswordGeneratorPresets
            // and the event's Config. The settings flow below reports the presets with the changed
            // Setting instead.
            NewFlow()
                .WaitEvent<PasswordGeneratorActionFusEvent>()
                .Call<PasswordGeneratorActionFusEvent>(e => _uiUsageStats.AddPasswordGeneratorActionStatistics(e.Action, e.GetPasswordGeneratorPresets(), e.Config));

            NewFlow()
                .WaitEvent<PasswordGeneratorSettingsActionFusEvent>()
                .Call<PasswordGeneratorSettingsActionFusEvent>(e => _uiUsageStats.AddPasswordGeneratorSettingsActionStatistics(e.GetPasswordGeneratorPresets(), e.Setting));

            NewFlow()
                .WaitEvent<PasskeyActionFusEvent>()
                .Call<PasskeyActionFusEvent>(e => _uiUsageStats.AddPasskeyStatistics(e.Action));

            NewFlow()
                .WaitEvent<PasskeyCloseFusEvent>()
                .Call<PasskeyCloseFusEvent>(e => _uiUsageStats.AddPasskeyCloseStatistics(e.Source));

            NewFlow()
                .WaitEvent<PasswordCheckOpenedFusEvent>()
                .Call<PasswordCheckOpenedFusEvent>(e => _uiUsageStats.AddOpenPasswordCheckStatistics(e.Source));

            NewFlow()
                .WaitEvent<NewCompromiseFusEvent>()
                .Call<NewCompromiseFusEvent>(e => _uiUsageStats.AddNewCompromiseAlertActionStatistics(e.Action));

            NewFlow()
               .WaitEvent<MultipleLoginsCompromisedFusEvent>()
               .Call<MultipleLoginsCompromisedFusEvent>(e => _uiUsageStats.AddMultipleLoginsCompromisedAlertActionStatistics(e.Action));

            NewFlow()
               .WaitEvent<PasswordCheckActionFusEvent>()
               .Call<PasswordCheckActionFusEvent>(e => _uiUsageStats.AddPasswordCheckCommonActionStatistics(e.Action));

            // Settings flows convert event data through event helpers (GetAutolockStatus,
            // GetClipboardClearingStatus, GetBrowserTypes) before reporting.
            NewFlow()
                .WaitEvent<SettingsAutoLockFusEvent>()
                .Call<SettingsAutoLockFusEvent>(e => _uiUsageStats.AddAutoLockSettingStatistics(e.GetAutolockStatus()));

            NewFlow()
                .WaitEvent<SettingsClipboardCleanupFusEvent>()
                .Call<SettingsClipboardCleanupFusEvent>(e => _uiUsageStats.AddClipboardClearingSettingStatistics(e.GetClipboardClearingStatus()));

            NewFlow()
                .WaitEvent<SettingsSaveoutAutofillFusEvent>()
                .Call<SettingsSaveoutAutofillFusEvent>(e => _uiUsageStats.AddSaveoutAutofillSettingStatistics(e.Action, e.Entry));

            NewFlow()
                .WaitEvent<SettingsDefaultBrowser>()
                .Call<SettingsDefaultBrowser>(e => _uiUsageStats.AddChangeProductDefaultBrowserStatistics(e.GetBrowserTypes()));

            NewFlow()
                 .WaitEvent<SettingsInstallBrowserExtensionFusEvent>()
                 .Call<SettingsInstallBrowserExtensionFusEvent>(e => _uiUsageStats.AddInstallBrowserExtensionStatistics(e.GetBrowserTypes()));

            NewFlow()
                .WaitEvent<SettingsImportBrowserAccountsFusEvent>()
                .Call<SettingsImportBrowserAccountsFusEvent>(e => _uiUsageStats.AddImportBrowserAccountsStatistic(e.GetBrowserTypes()));

            // The event carries nothing that is reported; only the fact that it occurred is
            // recorded.
            NewFlow()
                .WaitEvent<SettingsImportOtherPasswordManagerAccountsFusEvent>()
                .Call<SettingsImportOtherPasswordManagerAccountsFusEvent>(e => _uiUsageStats.AddImportOtherPasswordManagerAccountsStatistic());

            NewFlow()
                .WaitEvent<SettingsAppAutofillFusEvent>()
                .Call<SettingsAppAutofillFusEvent>(e => _uiUsageStats.AddAppAutofillStateStatistics(e.State));

            NewFlow()
                .WaitEvent<SettingsIgnoredUrlsFusEvent>()
                .Call<SettingsIgnoredUrlsFusEvent>(e => _uiUsageStats.AddIgnoredUrlsSettingStatistics(e.Action, e.Source));

            // Generic binary settings report the option identifier together with its new value.
            NewFlow()
                .WaitEvent<SettingsOptionFusEvent>()
                .Call<SettingsOptionFusEvent>(e => _uiUsageStats.AddBinarySettingStatistics(e.Option, e.NewValue));

            // Uses the parameterless Call overload, since nothing from the event is needed.
            NewFlow()
                .WaitEvent<SettingsChangeMasterPasswordFusEvent>()
                .Call(() => _uiUsageStats.AddChangeMasterPasswordStatistics());

            NewFlow()
                .WaitEvent<WindowsHelloStatusFusEvent>()
                .Call<WindowsHelloStatusFusEvent>(e => _uiUsageStats.AddWindowsHelloStatusStatistics(e.Status));

            // Sends through SendThemeStatistic instead of calling the service directly, so the
            // monthly limit and the saved marker apply.
            NewFlow()
                .WaitEvent<SelectedThemeFusEvent>()
                .Call<SelectedThemeFusEvent>(SendThemeStatistic);

            NewFlow()
                .WaitEvent<AppAutofillActionFusEvent>()
                .Call<AppAutofillActionFusEvent>(e => _uiUsageStats.AddAppAutofillStatistics(e.Action));

            NewFlow()
                .WaitEvent<SidebarActionFusEvent>()
                .Call<SidebarActionFusEvent>(e => _uiUsageStats.AddSidebarActionStatistics(e.Action));

            // Category and filter events are dropped unless IsValidCategory or IsValidFilter
            // passes. Valid ones are mapped by GetSidebarActions onto the same sidebar statistic
            // that SidebarActionFusEvent feeds directly.
            NewFlow()
                .WaitEvent<SidebarCategoryFusEvent>()
                .If<SidebarCategoryFusEvent>(e => e.IsValidCategory())
                .Call<SidebarCategoryFusEvent>(e => _uiUsageStats.AddSidebarActionStatistics(e.GetSidebarActions()));

            NewFlow()
                .WaitEvent<AccountFilterFusEvent>()
                .If<AccountFilterFusEvent>(e => e.IsValidFilter())
                .Call<AccountFilterFusEvent>(e => _uiUsageStats.AddSidebarActionStatistics(e.GetSidebarActions()));

            NewFlow()
                .WaitEvent<UiActionFusEvent>()
                .Call<UiActionFusEvent>(e => _uiUsageStats.AddActionsStatistics(e.Action));

            NewFlow()
                .WaitEvent<ViewFileFusEvent>()
                .Call<ViewFileFusEvent>(e => _uiUsageStats.AddViewFileStatistics(e.Source, e.Type));

            NewFlow()
                .WaitEvent<DownloadFileFusEvent>()
                .Call<DownloadFileFusEvent>(e => _uiUsageStats.AddDownloadFileStatistics(e.Source, e.Type));

            NewFlow()
                .WaitEvent<NewBrowserInstalledFusEvent>()
                .Call<NewBrowserInstalledFusEvent>(e => _uiUsageStats.AddNewBrowserPromoStateStatistics(e.State));

            NewFlow()
                .WaitEvent<ProductUsingHintActionFusEvent>()
                .Call<ProductUsingHintActionFusEvent>(e => _uiUsageStats.AddProductUsingHintActionStatistics(e.Action));

            NewFlow()
                .WaitEvent<MyKFusEvent>()
                .Call<MyKFusEvent>(e => _uiUsageStats.AddMyKActionStatistics(e.Action));

            NewFlow()
                .WaitEvent<SsoSignInFusEvent>()
                .Call<SsoSignInFusEvent>(e => _uiUsageStats.AddSsoSignInStatistics(e.GetSsoProviderTypes()));

            NewFlow()
               .WaitEvent<SsoResultsFusEvent>()
               .Call<SsoResultsFusEvent>(e => _uiUsageStats.AddSsoResultsStatistics(e.Status));

            // Wizard actions are reported only while the first-run wizard is still in process, as
            // read from settings when the flow evaluates its condition.
            NewFlow()
                .WaitEvent<FrwFusEvent>()
                .If(() => IsFirstRunWizardInProcess())
                .Call<FrwFusEvent>(e => _uiUsageStats.AddFrwStatistics(e.Action));

            // Reports the number of completed achievements shown on the dashboard.
            NewFlow()
                .WaitEvent<AchievementFusEvents.DashboardAchievementsShownFusEvent>()
                .Call<AchievementFusEvents.DashboardAchievementsShownFusEvent>(e =>
                {
                    _uiUsageStats.AddDashboardAchievementsShownAction(e.CompletedAchievementsCount);
                });

            NewFlow()
                .WaitEvent<AchievementFusEvents.DashboardAchievementsExpandCollapseFusEvent>()
                .Call<AchievementFusEvents.DashboardAchievementsExpandCollapseFusEvent>(e =>
                    _uiUsageStats.AddDashboardAchievementsExpandCollapseAction(e.Action));

            // After the first-run wizard completes, the next achievement-window event is
            // attributed to the onboarding debrief. IsProcessed is set before reporting, so the
            // unlock-based flow below rejects the same event instance through its own !IsProcessed
            // check.
            NewFlow()
                .WaitEvent<FirstRunWizardCompletedFusEvent>()
                .WaitEvent<AchievementFusEvents.AchievementManagerWindowShownFusEvent>()
                .If<AchievementFusEvents.AchievementManagerWindowShownFusEvent>(e => !e.IsProcessed)
                .Call<AchievementFusEvents.AchievementManagerWindowShownFusEvent>(e =>
                {
                    // Must stay ahead of the statistics call and be set on the event object
                    // itself; the flag is the only link that keeps the two achievement-window
                    // flows from both counting one showing.
                    e.IsProcessed = true;
                    _uiUsageStats.AddAchievementManagerWindowShownAction(AchievementManagerWindowSources.OnboardingDebrief);
                });

            // Attributes the window to unlocking only when the unlock began from one of the two
            // achievement banners (main window or locked window) and completed, and only when no
            // other flow has already claimed the event.
            NewFlow()
                .WaitEvent<UnlockClickedFusEvent>()
                .WaitEvent<UnlockCompletedFusEvent>()
                .WaitEvent<AchievementFusEvents.AchievementManagerWindowShownFusEvent>()
                .If<UnlockClickedFusEvent>(e => e.Source.In(UiUnlockingSources.MainWindowAchievementBanner, UiUnlockingSources.LockedWindowAchievementBanner))
                .If<AchievementFusEvents.AchievementManagerWindowShownFusEvent>(e => !e.IsProcessed)
                .Call<AchievementFusEvents.AchievementManagerWindowShownFusEvent>(e =>
                {
                    // Marks the event as claimed, mirroring the onboarding flow, so whichever flow
                    // reaches the event first is the only one to report it.
                    e.IsProcessed = true;
                    _uiUsageStats.AddAchievementManagerWindowShownAction(AchievementManagerWindowSources.Unlocking);
                });

            // Events that carry their own source are reported directly and never touch
            // IsProcessed.
            NewFlow()
                .WaitEvent<AchievementFusEvents.AchievementManagerWindowShownWithSourceFusEvent>()
                .Call<AchievementFusEvents.AchievementManagerWindowShownWithSourceFusEvent>(e => _uiUsageStats.AddAchievementManagerWindowShownAction(e.Source));

            NewFlow()
                .WaitEvent<AchievementFusEvents.AchievementFusEvent>()
                .Call<AchievementFusEvents.AchievementFusEvent>(e => _uiUsageStats.AddAchievementAction(e.Action, e.AchievementName));

            NewFlow()
                .WaitEvent<AchievementFusEvents.AchievementMoveNextFusEvent>()
                .Call<AchievementFusEvents.AchievementMoveNextFusEvent>(e => _uiUsageStats.AddAchievementMoveNextAction(e.Source));

            NewFlow()
                .WaitEvent<AchievementFusEvents.AchievementMovePreviousFusEvent>()
                .Call<AchievementFusEvents.AchievementMovePreviousFusEvent>(e => _uiUsageStats.AddAchievementMovePreviousAction());

            // Mobile promo, product mode and buy-way events go to their own statistics services
            // instead of _uiUsageStats.
            NewFlow()
                .WaitEvent<MobileClientFusEvent>()
                .Call<MobileClientFusEvent>(e => _mobileClientPromoUsageStats.AddStatistics(e.Action));

            NewFlow()
                .WaitEvent<ProductModeFusEvent>()
                .Call<ProductModeFusEvent>(e => _productModeStats.AddProductModeChangeStatistics(e.Mode));

            // Every BuyProductFusEvent is reported here with its Way, whatever the license
            // conditions checked by the two license flows at the top.
            NewFlow()
                .WaitEvent<BuyProductFusEvent>()
                .Call<BuyProductFusEvent>(e => _productModeStats.AddBuyProductStatistics(e.Way));

            // Combines two events in one call: the source comes from the click and the count from
            // the completion. A failed import is declared as this flow's break event.
            NewFlow()
                .WaitEvent<ImportClickedFusEvent>()
                .WaitEvent<ImportCompletedFusEvent>()
                .Call<ImportClickedFusEvent, ImportCompletedFusEvent>((e1, e2) => _importStats.AddImportStatistics(e1.Source, e2.ImportedCount))
                .BreakEvent<ImportFailedFusEvent>();

            // Only the browser from the start event is reported. Either a plain failure or a
            // failure that asked for a password is declared as a break event.
            NewFlow()
                .WaitEvent<ImportFromBrowserFusEvent>()
                .WaitEvent<ImportCompletedFusEvent>()
                .Call<ImportFromBrowserFusEvent>(e => _importStats.AddImportFromBrowserStatistics(e.Browser))
                .BreakEvents<ImportFailedFusEvent, ImportFailedPasswordRequestedFusEvent>();

            // The event only triggers a refresh; the plugin-install service is called with no data
            // from it.
            NewFlow()
                .WaitEvent<RefreshDefaultBrowserFusEvent>()
                .Call(() => _pluginInstallStats.UpdateDefaultBrowserStatistics());
        }
    }
}
