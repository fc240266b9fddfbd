/*
 * Translates the native ModuleKsnInfo reputation data into UI enums. GetVerdict maps the native
 * verdict. GetTrustGroup combines the native reputation group with a signature flag and a verdict,
 * which callers can obtain from GetVerdict.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.UI.Ksn.Enums;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Ksn.Extensions
{
    public static class ModuleKsnInfoExtensions
    {
        /// <summary>
        /// Maps the four verdict values one to one. Any other native value also becomes Undefined,
        /// so an unlisted verdict never fails here.
        /// </summary>
        public static KsnVerdict GetVerdict(this ModuleKsnInfo moduleKsnInfo)
        {
            Guard.ArgumentIsNotNull(moduleKsnInfo, null, nameof(moduleKsnInfo));
            switch (moduleKsnInfo.VerdictInfoProperty)
            {
                case ModuleKsnInfo.VerdictInfo.Trusted:
                    return KsnVerdict.Trusted;
                case ModuleKsnInfo.VerdictInfo.UnTrusted:
                    return KsnVerdict.UnTrusted;
                case ModuleKsnInfo.VerdictInfo.Yellow:
                    return KsnVerdict.Yellow;
                case ModuleKsnInfo.VerdictInfo.Undefined:
                    return KsnVerdict.Undefined;
                default:
                    return KsnVerdict.Undefined;
            }
        }

        /// <summary>
        /// The signature flag matters only for TrustedUserAndDaldario and Undefined. The verdict
        /// matters only for Undefined.
        /// </summary>
        public static TrustGroup GetTrustGroup(this ModuleKsnInfo moduleKsnInfo, bool isModuleSignatureTrusted,
            KsnVerdict verdict)
        {
            Guard.ArgumentIsNotNull(moduleKsnInfo, null, nameof(moduleKsnInfo));
            switch (moduleKsnInfo.ReputationGroupProperty)
            {
                // This group yields TrustedByKsn whatever the signature flag says.
                case ModuleKsnInfo.ReputationGroup.TrustedUserDontTrustThroughSignature:
                    return TrustGroup.TrustedByKsn;
                // Both restricted groups, RestrictedByUser and RestrictedByDaldario, map to the
                // same RestrictedByKsn value.
                case ModuleKsnInfo.ReputationGroup.RestrictedByUser:
                    return TrustGroup.RestrictedByKsn;
                case ModuleKsnInfo.ReputationGroup.RestrictedByDaldario:
                    return TrustGroup.RestrictedByKsn;
                case ModuleKsnInfo.ReputationGroup.TrustedUserAndDaldario:
                    // Example: with isModuleSignatureTrusted false this returns TrustedByUser, and
                    // with true it returns TrustedBySign.
                    return isModuleSignatureTrusted ? TrustGroup.TrustedBySign : TrustGroup.TrustedByUser;
                case ModuleKsnInfo.ReputationGroup.Undefined:
                    // For an Undefined group a trusted signature wins. Otherwise a Yellow verdict
                    // gives TrustedByKl and any other verdict gives Suspicious.
                    return isModuleSignatureTrusted
                        ? TrustGroup.TrustedBySign
                        : verdict == KsnVerdict.Yellow ? TrustGroup.TrustedByKl : TrustGroup.Suspicious;
                // Any reputation group not listed above yields Unknown instead of failing.
                default:
                    return TrustGroup.Unknown;
            }
        }
    }
}
