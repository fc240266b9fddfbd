/*
 * Holds a fixed lookup from each UI agreement type to its identifier string in AgreementsTypes.
 * The map is built once when the class is first used and exposed only through a read-only wrapper,
 * so callers cannot add or remove pairs. Looking up a type that is not listed fails: the indexer
 * throws KeyNotFoundException and TryGetValue returns false.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using NorveVia.UI.Core.Agreements;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Ksde.UI.Services
{
    public static class KsdeAgreements
    {
        /// <summary>
        /// Most keys map to the AgreementsTypes member of the same name, but SdWanVpnStatement maps
        /// to SdWanRuVpnStatement. Each new agreement type needs its own pair added here before it
        /// can be looked up.
        /// </summary>
        public static readonly ReadOnlyDictionary<AgreementType, string> AgreementsIdsMap = 
            new Dictionary<AgreementType, string>
            {
                { AgreementType.Eula, AgreementsTypes.Eula },
                { AgreementType.Dpdp, AgreementsTypes.Dpdp },
                { AgreementType.Ksn, AgreementsTypes.Ksn },
                { AgreementType.Marketing, AgreementsTypes.Marketing },
                { AgreementType.Antispam, AgreementsTypes.Antispam },
                { AgreementType.Socialization, AgreementsTypes.Socialization },
                { AgreementType.RDP, AgreementsTypes.RDP },
                { AgreementType.MyDaldario, AgreementsTypes.MyDaldario },
                { AgreementType.SmartProtection, AgreementsTypes.SmartProtection },
                { AgreementType.PangoVpnStatement, AgreementsTypes.PangoVpnStatement },
                { AgreementType.PureVpnStatement, AgreementsTypes.PureVpnStatement },
                { AgreementType.SdWanVpnStatement, AgreementsTypes.SdWanRuVpnStatement },
                { AgreementType.SdWanGlobalVpnStatement, AgreementsTypes.SdWanGlobalVpnStatement }
            }.AsReadOnly();
    }
}
