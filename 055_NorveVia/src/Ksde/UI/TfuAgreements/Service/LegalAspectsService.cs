/*
 * Decides whether the EULA, and with it the KSN agreement, must be shown. It is required in a GDPR
 * region, or when the lower-cased UI culture starts with "ru" or "ja".
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.TfuAgreements.Service
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithInheritors)]
    public class LegalAspectsService : ILegalAspectsService
    {
        public LegalAspectsService([NotNull] Func<IAgreementsManagerProxy> agreementsManager)
        {
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            // The proxy factory runs only on the first read of ShowEulaNecessarily, and its result
            // is reused after that.
            _agreementsManager = new Lazy<IAgreementsManagerProxy>(agreementsManager);
        }

        public bool ShowEulaNecessarily
        {
            // The culture check runs only outside GDPR regions. For example, "ja-JP" becomes
            // "ja-jp" and matches "ja", while "en-US" matches neither prefix.
            get { return _agreementsManager.Value.IsGdprRegion()
                         || CulturesWithObligateEula.Any(GetCurrentCulture().StartsWith); }
        }

        /// <summary>
        /// Always follows the EULA rule, so both agreements are required or neither is.
        /// </summary>
        public bool ShowKsnAgreementNecessarily => ShowEulaNecessarily;

        private static readonly string[] CulturesWithObligateEula = { "ru", "ja" };

        private readonly Lazy<IAgreementsManagerProxy> _agreementsManager;

        private string GetCurrentCulture()
        {
            return LocalizationPropertiesManager.Culture.ToLowerInvariant();
        }
    }
}
