// Stand-in for the Zalsalio UI host (absent): the base of 052's achievement provider and the services its constructor
// takes, declared with the members 052 calls or overrides. The host's availability rules are not here: each check the
// base offers throws when asked (nothing in this build asks; the host's reader of the mapping is not here either), the
// base keeps the services and uses none. AchievementId holds the names 052 maps, in its order (values counted from
// zero: inferred). Which host namespace holds IWindowsHello and IGlobalHotKeyService is inferred from 052's imports.
using System;
using System.Collections.Generic;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.ShortEntitySearch.Service;

namespace NorveVia.Zalsalio.UI.Achievements.Services
{
    public enum AchievementId
    {
        CreateDatabase,
        AddFingerprint,
        ExplorePasswordGenerator,
        ExploreReminder,
        ClickAddEntry,
        ConnectApp,
        GenerateAlternativePasswords,
        AddEmailAccount,
        AddDocument,
        AddBankCard,
        AddIdentity,
        AutoFillLogin,
        EnableWindowsHello,
        EnableGlobalSearch,
        ConfirmLogin
    }

    /// <summary>
    /// Whether an achievement's conditions are met; null when that is not known.
    /// </summary>
    public interface IAchievementStatusProvider
    {
        bool? AreConditionsMet(AchievementId achievementId);
    }

    /// <summary>
    /// Decides which achievements can be offered now: the edition maps each one to a check.
    /// </summary>
    public abstract class AchievementProviderBase
    {
        protected AchievementProviderBase(
            IProductSettings productSettings,
            IAchievementStatusProvider achievementStatusProvider,
            IGlobalHotKeyService globalHotKeyService,
            IWindowsHello windowsHello)
        {
        }

        protected Dictionary<AchievementId, Func<bool?, bool, bool>> AvailabilityCheckMapping { get; set; }

        protected abstract void InitializeMapping();

        protected bool IsVaultCreatedAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAdvancedUserAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAddEntryAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAddDocumentAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAddBankCardAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAddOneTimePasswordAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsAutoFillAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsWindowsHelloAvailable(bool? _, bool __) => throw RuleAbsent();

        protected bool IsShortEntitySearchAvailable(bool? _, bool __) => throw RuleAbsent();

        private static NotSupportedException RuleAbsent()
            => new NotSupportedException("The Zalsalio UI host's availability rule is not here.");
    }
}

namespace NorveVia.Zalsalio.UI.Settings.Services
{
    /// <summary>
    /// Windows Hello sign-in for the vault.
    /// </summary>
    public interface IWindowsHello
    {
    }
}

namespace NorveVia.Zalsalio.UI.ShortEntitySearch.Service
{
    /// <summary>
    /// The global hot key of the short entity search.
    /// </summary>
    public interface IGlobalHotKeyService
    {
    }
}
