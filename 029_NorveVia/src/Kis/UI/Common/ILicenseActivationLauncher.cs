using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Common
{
    public interface ILicenseActivationLauncher
    {
        Task<bool> ActivateLicense(PurchaseScenario scenario, ActivationScenarioType activationScenarioType, ActivationScenarioFlags flags);

        /// <summary>
        /// Unlike the other activation methods this returns synchronously, and the unsigned tier
        /// rules out negative values.
        /// </summary>
        bool ActivateTrialTier(uint tier, PurchaseScenario purchaseScenario);

        /// <summary>
        /// onUcpDisconnecting lets the caller react to the Ucp disconnection; the result is a plain
        /// bool.
        /// </summary>
        bool DisconnectUcp(Action onUcpDisconnecting);

        /// <summary>
        ///     Активация по покупке по ссылке, предоставляется код и email для активации
        /// </summary>
        /// <param name="activationCode">Код активации</param>
        /// <param name="email">Email</param>
        /// <returns>True, если активирована лицензия</returns>
        Task<bool> ActivateLicenseFromThankPage(string activationCode, string email);

        /// <summary>
        ///     Активация по по поделиться лицензией, предоставляется  токен для активации
        /// </summary>
        /// <param name="shareLicenseToken">Share link token</param>
        /// <returns>True, если активирована лицензия</returns>
        Task<bool> ActivateShareLinkLicense(string shareLicenseToken);
    }
}
