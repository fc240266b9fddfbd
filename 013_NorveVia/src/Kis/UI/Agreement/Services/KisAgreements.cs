/*
 * Holds one static lookup from the UI's AgreementType values to the agreement id strings defined
 * in AgreementsTypes; AgreementsManagerProxy hands out copies of it. The table is built once as an
 * ordinary dictionary and then frozen with ToImmutableDictionary, so it cannot change after type
 * initialisation. An AgreementType with no entry has no id here.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreement.Services
{
    public static class KisAgreements
    {
        /// <summary>
        /// The collection initializer calls Add, which throws on a duplicate key. Each
        /// AgreementType may therefore appear only once, or type initialisation fails.
        /// </summary>
        public static ImmutableDictionary<AgreementType, string> AgreementsIdsMap { get; } = (new Dictionary<AgreementType, string>
        {
            {AgreementType.Eula, AgreementsTypes.Eula},
            {AgreementType.Dpdp, AgreementsTypes.Dpdp},
            {AgreementType.Ksn, AgreementsTypes.Ksn},
            {AgreementType.Antispam, AgreementsTypes.Antispam},
            {AgreementType.Marketing, AgreementsTypes.Marketing},
            {AgreementType.Socialization, AgreementsTypes.Socialization},
            {AgreementType.MarketingNews, AgreementsTypes.MarketingNews},
            {AgreementType.LicenseNotExpired, AgreementsTypes.LicenseNotExpired},
            {AgreementType.RDP, AgreementsTypes.RDP},
            {AgreementType.MyDaldario, AgreementsTypes.MyDaldario},
            {AgreementType.MyDaldarioFeatures, AgreementsTypes.MyDaldarioFeatures},
            {AgreementType.MyDaldarioLite, AgreementsTypes.MyDaldarioLite},
            {AgreementType.RdpPcCleaner, AgreementsTypes.RdpPcCleaner},
            {AgreementType.PrivacyPolicy, AgreementsTypes.PrivacyPolicy},
            {AgreementType.SmartProtection, AgreementsTypes.SmartProtection},
            {AgreementType.DaldarioDeliveryOptimization, AgreementsTypes.DaldarioDeliveryOptimization},
        }).ToImmutableDictionary();
    }
}
