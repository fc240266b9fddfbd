/*
 * Decides, for each achievement, whether it is currently offered to the user. The constructor
 * stores the status provider and then builds AvailabilityCheckMapping, a table from achievement id
 * to a check that takes a nullable bool and a bool and returns availability. Some entries always
 * return true. Others route to named checks, and one of those, for ConnectApp, is defined here and
 * asks the status provider about that achievement's conditions.
 */
namespace NorveVia.Zalsalio.UI.B2C.Achievements.Services
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Zalsalio.UI.Achievements.Services;
    using NorveVia.Zalsalio.UI.Settings.Services;
    using NorveVia.Zalsalio.UI.ShortEntitySearch.Service;

    public sealed class AchievementProvider : AchievementProviderBase
    {
        private readonly IAchievementStatusProvider _achievementStatusProvider;

        public AchievementProvider(
            IProductSettings productSettings,
            IAchievementStatusProvider achievementStatusProvider,
            IGlobalHotKeyService globalHotKeyService,
            IWindowsHello windowsHello)
            : base(productSettings, achievementStatusProvider, globalHotKeyService, windowsHello)
        {
            _achievementStatusProvider = Guard.EnsureArgumentIsNotNull(achievementStatusProvider, nameof(achievementStatusProvider));
            // The field is assigned first, so the delegates in the mapping can read it whenever
            // they are later invoked.
            InitializeMapping();
        }

        protected override void InitializeMapping()
        {
            // Assigns a fresh dictionary, replacing any earlier mapping as a whole. The collection
            // initializer throws on a repeated key, so each AchievementId can appear only once.
            AvailabilityCheckMapping = new Dictionary<AchievementId, Func<bool?, bool, bool>>
            {
                {
                    AchievementId.CreateDatabase,
                    this.IsVaultCreatedAvailable
                },
                {
                    AchievementId.AddFingerprint,
                    this.IsAdvancedUserAvailable
                },
                {
                    AchievementId.ExplorePasswordGenerator,
                    (_, _) => true
                },
                {
                    AchievementId.ExploreReminder,
                    (_, _) => true
                },
                {
                    AchievementId.ClickAddEntry,
                    this.IsAddEntryAvailable
                },
                {
                    AchievementId.ConnectApp,
                    this.IsMyDaldarioAvailable
                },
                {
                    AchievementId.GenerateAlternativePasswords,
                    (_, _) => true
                },
                {
                    AchievementId.AddEmailAccount,
                    (_, _) => true
                },
                {
                    AchievementId.AddDocument,
                    this.IsAddDocumentAvailable
                },
                {
                    AchievementId.AddBankCard,
                    this.IsAddBankCardAvailable
                },
                {
                    AchievementId.AddIdentity,
                    this.IsAddOneTimePasswordAvailable
                },
                {
                    AchievementId.AutoFillLogin,
                    this.IsAutoFillAvailable
                },
                {
                    AchievementId.EnableWindowsHello,
                    this.IsWindowsHelloAvailable
                },
                {
                    AchievementId.EnableGlobalSearch,
                    this.IsShortEntitySearchAvailable
                },
                {
                    AchievementId.ConfirmLogin,
                    (_, _) => true
                }
            };
        }

        /// <summary>
        /// Both arguments are ignored. The achievement counts as available unless AreConditionsMet
        /// returns exactly true, so a false or null result both give true.
        /// </summary>
        private bool IsMyDaldarioAvailable(bool? _, bool __) =>
            _achievementStatusProvider.AreConditionsMet(AchievementId.ConnectApp) != true;
    }
}
